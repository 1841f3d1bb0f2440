/*
 * Shows or hides small01 and small02 each frame from the saved "player01Bullet_L" and
 * "player01Bullet_R". A zero or missing value hides the object; any other value shows it.
 */
using UnityEngine;

public class SmallPlayerSwitch : MonoBehaviour {
	
	public GameObject small01;
	public GameObject small02;
	

	void Start () {
	}
	
	void Update () {
		if(PlayerPrefs.GetInt("player01Bullet_L") == 0){
			small01.SetActive(false);
		}else{
			small01.SetActive(true);
		}
		
		if(PlayerPrefs.GetInt("player01Bullet_R") == 0){
			small02.SetActive(false);
		}else{
			small02.SetActive(true);
		}
	}
}
