/*
 * Switches on one of three screen-specific objects by aspect ratio and hides Global when one
 * matches.
 */
using UnityEngine;

public class EmitterSwitch : MonoBehaviour 
{
	public GameObject iphone4;
	public GameObject iphone5;
	public GameObject ipad;
	public GameObject Global;
	private Vector3 PrePos;
	void Start () 
	{
		// These tests use integer division, so near ratios pass: 640 by 1136 meets the 9:16 test
		// because 71 equals 71.
		if (Screen.width / 2 ==  Screen.height / 3)
		{
			iphone4.SetActive(true);
			Global.SetActive(false);
		}
		else
			iphone4.SetActive(false);
		if (Screen.width / 9 == Screen.height / 16)
		{
			iphone5.SetActive(true);
			Global.SetActive(false);
		}
		else
			iphone5.SetActive(false);
		if (Screen.width / 3 == Screen.height / 4)
		{
			ipad.SetActive(true);
			Global.SetActive(false);
		}
		else
			ipad.SetActive(false);
	
	}
	
	// Update is called once per frame
	void Update () 
	{	
	}

	public void OnBegainDrag()
	{
		Debug.Log("kaish");
		PrePos = Input.mousePosition;
		Debug.Log(PrePos);
	}
}
