using UnityEngine;

/// <summary>
/// Main menu buttons; each hands the scene change to BlackAll so its transition runs first.
/// </summary>
public class MainMenuButtons : MonoBehaviour {

    private bool isMenu;
    private float time;

    private GameObject blackGround;
    private GameObject shop;

    private ItemScale s_blackGround;
    private Shop s_shop;

    private GameObject blackAll;
    private BlackAll s_blackAll;

	void Awake () {
        blackGround = GameObject.Find("BlackGround01");
        s_blackGround = blackGround.GetComponent<ItemScale>();
        shop = GameObject.Find("Shop");
        s_shop = shop.GetComponent<Shop>();
        blackAll = GameObject.Find("BlackAll");
        s_blackAll = blackAll.GetComponent<BlackAll>();
	}

	// Use this for initialization
	void Start () {
	
	}

	// Update is called once per frame
	void Update () {
        // Pressing M grants 100000 coins every time, with no limit: in the editor only.
#if UNITY_EDITOR
        if (Input.GetKeyDown("m"))
        {
            GameManager.SaveScrewCount(100000);
        }
#endif
	}

    void OnRestartButtonClick()
    {
        // Setting BlackAll's type starts the load; the sound plays alongside.
        s_blackAll._type = BlackAll.type.loadLevel;
        GetComponent<AudioSource>().Play();
    }

    void OnShopButtonClick()
    {
        // Shop and backdrop open together.
        s_shop.state = 1;
        s_blackGround.state = 1;
        GetComponent<AudioSource>().Play();
    }

    void OnMenuButtonClick()
    {
        s_blackAll._type = BlackAll.type.loadStart;
        GetComponent<AudioSource>().Play();
    }
}
