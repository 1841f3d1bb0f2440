/*
 * Once at scene start, shows one of two player objects based on the saved "playerSwitch" value;
 * any value other than 0 or 1 hides both.
 */
using UnityEngine;

public class PlayerStateSwitch : MonoBehaviour 
{
	public GameObject playerState01;
	public GameObject playerState02;
	
	void Start () 
	{
		if(PlayerPrefs.GetInt ("playerSwitch") == 0)
		{
			playerState01.SetActive(true);
		}
		else
		{
			playerState01.SetActive(false);
		}
		
		if(PlayerPrefs.GetInt ("playerSwitch") == 1)
		{
			playerState02.SetActive(true);
		}
		else
		{
			playerState02.SetActive(false);
		}
	}
	
	void Update () {
	
	}
}
