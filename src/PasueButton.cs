/*
 * Exposes a static instance so other scripts can reach this pause button, and drives the in-game
 * backdrop and game-button panel through their state fields. Update disables the collider whenever
 * GameManager.isGameOver is true.
 */
using UnityEngine;

public class pasueButton : MonoBehaviour {

    public static pasueButton instace;//instace实例化

    private GameObject BlackGround;
    private ItemScale s_blackGround;

    private GameObject gameButtons;
    private gameButtons s_gameButtons;

    void Awake()
    {
        instace = this;//为方便其他脚本，直接调用pausebutton中的方法，所以需要实例化

        this.BlackGround = GameObject.Find("BlackGround");
        s_blackGround = BlackGround.GetComponent<ItemScale>();

        this.gameButtons = GameObject.Find("GameButtons");
        s_gameButtons = gameButtons.GetComponent<gameButtons>();
    }

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
        if (GameManager.isGameOver == true)
        {
            GetComponent<Collider>().enabled = false;
        }
        else 
        {
            GetComponent<Collider>().enabled = true;
        }
	}

    /// <summary>
    /// Opens both the backdrop and the button panel; PauseClick opens only the backdrop, and
    /// ResumeClick closes only the backdrop.
    /// </summary>
    public void POnClick()
    {
        s_blackGround.state = 1;
        s_gameButtons.state = 1;
    }

    public void PauseClick()
    {
        s_blackGround.state = 1;
    }

    public void ResumeClick()
    {
        s_blackGround.state = 0;
    }
}
