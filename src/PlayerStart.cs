/*
 * Runs the player's entry. PlayerSpeedUp is disabled while iTween moves the player to y -1.8 over
 * half a second, and re-enabled once the player is at or above that height. Separately, after 0.5
 * s the shield takes the player's local position.
 */
using UnityEngine;
using System.Collections;

public class PlayerStart : MonoBehaviour {
	
	PlayerSpeedUp s_speedUp;
	
	float targerY = -1.8f;
	
	public GameObject ShieldOBj; //保护光圈
	
	void Awake(){
		s_speedUp = GetComponent<PlayerSpeedUp>();
		StartCoroutine(waitsetShieldPos());
	}
	
	IEnumerator waitsetShieldPos()
	{
		yield return new WaitForSeconds(0.5f);
		ShieldOBj.transform.localPosition = transform.localPosition;
	}
	
	
	void Start ()
	{
		s_speedUp.enabled = false;
		iTween.MoveTo(gameObject,iTween.Hash("y",targerY,"time",0.5f));
	}
	
	void Update ()
	{
		if(transform.position.y >= targerY){
			s_speedUp.enabled = true;
		}
	}
}
