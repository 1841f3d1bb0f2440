/*
 * Each frame sets a child sprite to the background for the stored playerSwitch; values other than
 * 0 or 1 leave the sprite unchanged.
 */
using UnityEngine;

public class BGSwitch : MonoBehaviour 
{
	private UISprite uiSprite;

	void Awake()
	{
		uiSprite = GetComponentInChildren<UISprite>();
	}

	void Start () 
	{
	
	}
	
	void Update () 
	{
		if(PlayerPrefs.GetInt("playerSwitch") == 0)
		{
			uiSprite.spriteName = "BG";
		}
		if(PlayerPrefs.GetInt("playerSwitch") == 1)
		{
			uiSprite.spriteName = "BG01";
		}
	}
}
