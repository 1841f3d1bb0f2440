/*
 * Drives a full-screen fade sprite from the _type that other code chooses. Each frame, none fades
 * the sprite out by 0.05 and restores global audio. Any load type fades it in by 0.05 with all
 * audio muted, and once alpha reaches 1 it loads the scene that matches the type.
 */
using UnityEngine;

public class BlackAll : MonoBehaviour {
	public enum type
	{
        none,
		loadMenu,
		loadStart,
		loadLevel,
	}
	public type _type;
	private UISlicedSprite uiSprite;
	void Awake(){
		uiSprite = GetComponentInChildren<UISlicedSprite>();
	}
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		this.Type();
	}
	void Type(){
		switch (_type)
		{
            case type.none:
                this.AlphaSwitch(false);
                break;
			
			case type.loadLevel:
			   this.AlphaSwitch(true);
			break;
			
			case type.loadStart:
			   this.AlphaSwitch(true);
			break;
			
			
			case type.loadMenu:
			 this.AlphaSwitch(true);
			break;
		}
	}
	public void AlphaSwitch(bool fadeIn){
		if (fadeIn)
		{
            uiSprite.alpha += 0.05f;
            // Global volume is muted on every fade-in frame, so sound stays silent until _type is
            // set back to none.
            AudioListener.volume = 0;
			if (uiSprite.alpha>=1)
			{
		    uiSprite.alpha = 1;
			this.TypeLoad();
			}
		}
        else
        {
        AudioListener.volume = 1;
        uiSprite.alpha -=0.05f;
		if (uiSprite.alpha <=0)
		{
			uiSprite.alpha = 0;
     	}
        }
	}
	void TypeLoad(){
		switch (_type)
		{

			case type.loadLevel:
			Application.LoadLevel("Level");
			break;
			
			case type.loadStart:
			Application.LoadLevel("Start");
			break;
			
			
			case type.loadMenu:
			Application.LoadLevel("Menu");
			break;
		}
	}
}
