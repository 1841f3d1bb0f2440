/*
 * A click toggles a global audio pause, and Update copies clickSwitch onto a child sprite every
 * frame.
 */
using UnityEngine;

public class AudioButton : MonoBehaviour 
{
	private UISprite uiSprite;
	private bool clickSwitch;
	void Awake()
	{
		uiSprite = GetComponentInChildren<UISprite>();
	}
	void Start () 
	{
	
	}
	
	void Update () 
	{
		if (clickSwitch)
		{
			uiSprite.spriteName = "AudioX";
		}
		else
			uiSprite.spriteName = "Audio";
	}

	void OnClick()
	{
		clickSwitch = true;
		AudioListener.pause = true;
		// The sprite reads AudioX only while audio is already paused, so this branch undoes the
		// pause.
		if (uiSprite.spriteName == "AudioX")
		{
			AudioListener.pause = false;
			clickSwitch = false;
		}
	}
}
