/*
 * Slides two button groups between their start heights and inspector-set target heights, and
 * enables a backdrop collider while they are out. OnClick and OnBackButtonClick only flip isClick
 * and the backdrop ItemScale's state; Update reads isClick every frame and issues the matching
 * iTween moves. The scene objects are looked up by name in Awake, so they must exist before this
 * component wakes.
 */
using UnityEngine;

public class FreeButton : MonoBehaviour {

    private GameObject freeButtons;
    private GameObject flightFightButton;
    private GameObject blackGround01;

    private bool isClick;

    public float freeTargerY;
    public float ffTargerY;
    public float freeStartY;
    public float ffStartY;

    private ItemScale s_blackGround01;
	
	void Awake () {
        freeButtons = GameObject.Find("FreeButtons");
        flightFightButton = GameObject.Find("FlightFightButton");
        blackGround01 = GameObject.Find("BlackGround01");
        s_blackGround01 = blackGround01.GetComponent<ItemScale>();
	}

    void Start()
    {
        // Start heights are captured in Start, after every Awake has run, so they hold the layout
        // positions before any move.
        freeStartY = freeButtons.transform.position.y;
        ffStartY = flightFightButton.transform.position.y;
    }

    void Update()
    {
        if (isClick == true)
        {
            iTween.MoveTo(freeButtons, iTween.Hash("y", freeTargerY, "time", 0.5f, "easetype", iTween.EaseType.spring));
            iTween.MoveTo(flightFightButton, iTween.Hash("y", ffTargerY, "time", 0.5f, "easetype", iTween.EaseType.spring));
            blackGround01.GetComponent<Collider>().enabled = true;
        }
        else
        {
            iTween.MoveTo(freeButtons, iTween.Hash("y", freeStartY, "time", 0.5f, "easetype", iTween.EaseType.spring));
            iTween.MoveTo(flightFightButton, iTween.Hash("y", ffStartY, "time", 0.5f, "easetype", iTween.EaseType.spring));
            blackGround01.GetComponent<Collider>().enabled = false;
        }

       
    }

    void OnClick()
    {
            isClick = true;
            s_blackGround01.state = 1;
        GetComponent<AudioSource>().Play();
    }

    void OnBackButtonClick()
    {
        isClick = false;
        s_blackGround01.state = 0;
    }
}
