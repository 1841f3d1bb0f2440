/*
 * Chooses the player sprite name each frame from the stored player02Bullet_small count.
 */
using UnityEngine;

public class Player02IconSwitch : MonoBehaviour {

    public GameObject playerSprite;
    public GameObject shadowSprite;

    private UISprite s_playerSprite;
    private UISprite s_shadowSprite;

	void Awake () {
        s_playerSprite = playerSprite.GetComponent<UISprite>();
        s_shadowSprite = shadowSprite.GetComponent<UISprite>();
	}

	// Use this for initialization
	void Start () {
	
	}

	// Update is called once per frame
	void Update () {
	    // A missing key reads as 0, so the first sprite name is used until a value of 1 or more
	    // has been saved.
	    if(PlayerPrefs.GetInt("player02Bullet_small") < 1)
        {
            s_playerSprite.spriteName = "Player02Normal";
        }
        else
        {
            s_playerSprite.spriteName = "Player0202Normal";
        }
	}
}
