/*
 * Half the time this removes the boss at start (a roll of 0 to 49 out of 0 to 99). Otherwise
 * Boss01 stays disabled until GameManager.mi exceeds a random 2000 to 4499. GameManager.bossSwitch
 * is true only while this object is at or below y 1.8.
 */
using UnityEngine;

public class BossSwitch : MonoBehaviour 
{
	public float time;
	private Boss01 s_boss;

	void Awake ()
	{
		s_boss = GetComponent<Boss01>();
	}
	void Start () 
	{
		GameManager.bossSwitch = false;
		s_boss.enabled = false;
		int roll = Random.Range(0, 100);
		time = Random.Range(2000, 4500);
		if (roll < 50)
			Destroy(gameObject);
	}
	
	void Update () 
	{
		if (transform.position.y <= 1.8f)
			GameManager.bossSwitch = true;
		else
			GameManager.bossSwitch = false;

		if (GameManager.mi > time)
			s_boss.enabled = true;
	}
}
