/*
 * At start, picks the English or Chinese sprite from the saved "font" value; any other value, such
 * as 2, leaves the sprite unchanged.
 */
using UnityEngine;

public class facebookSpriteSwitch : MonoBehaviour 
{
	private UISprite uiSprite;
	
	public string english;
	public string china;

	void Awake()
	{
		uiSprite = this.GetComponent<UISprite>();
	}
	
	void Start () 
	{
		if(PlayerPrefs.GetInt ("font") == 0)
		{
			uiSprite.spriteName = english;
		}
		if(PlayerPrefs.GetInt ("font") == 1)
		{
			uiSprite.spriteName = china;
		}
	}
	
	void Update () 
	{
	
	}
}
