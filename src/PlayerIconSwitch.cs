using UnityEngine;

public class PlayerIconSwitch : MonoBehaviour {

    UISprite uiSprite;
	// Use this for initialization
    void Awake()
    {
        uiSprite = GetComponent<UISprite>();
    }
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        // Polled every frame so the icon follows a selection change without an event; values other
        // than 0 or 1 leave the sprite as is.
        if (PlayerPrefs.GetInt("playerSwitch") == 0)
        {
            uiSprite.spriteName = "player01Icon01";
        }
        if (PlayerPrefs.GetInt("playerSwitch") == 1)
        {
            uiSprite.spriteName = "Player02Normal";
        } 
	}
}
