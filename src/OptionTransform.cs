/*
 * Slides the audio and trash buttons out from the option button and back, and passes other menu
 * clicks on to shared objects. Awake finds BlackAll and characterSelect by name, so both must
 * exist in the scene. Each Update tweens the two buttons either to their open heights or back to
 * the start height, depending on isClick. It then stores that open or closed state in clickSwitch.
 */
using UnityEngine;

public class OptionTransform : MonoBehaviour {

    public GameObject audioButton;
    public GameObject trashButton;
    public GameObject optionButton;
    public GameObject gameCenterButton;

    private float startY;
    private float targerY01;
    private float targerY02;
    private bool isClick;
    private bool clickSwitch;
    private bool isFFClick;

    public GameObject flightFightButton;

    private GameObject blackAll;
    private BlackAll s_blackAll;

    public GameObject characterSelect;
    private CharacterTransform s_char;
	// Use this for initialization
    void Awake()
    {
        blackAll = GameObject.Find("BlackAll");
        s_blackAll = blackAll.GetComponent<BlackAll>();
        characterSelect = GameObject.Find("characterSelect");
        s_char = characterSelect.GetComponent<CharacterTransform>();
    }
	void Start () {
        startY = optionButton.transform.position.y;
        // Open heights in world units: the audio button moves to -1.7 and the trash button to -1.
        targerY01 = -1.7f;
        targerY02 = -1f;
	}
	
	// Update is called once per frame
	void Update () {
        if (isClick)
        {

            iTween.MoveTo(audioButton, iTween.Hash("y", targerY01, "time", 0.3f));
            iTween.MoveTo(trashButton, iTween.Hash("y", targerY02, "time", 0.3f));
            clickSwitch = true;
        }
        else
        {

            iTween.MoveTo(audioButton, iTween.Hash("y", startY, "time", 0.3f));
            iTween.MoveTo(trashButton, iTween.Hash("y", startY, "time", 0.3f));
            clickSwitch = false;
        }
        if (isFFClick)
        {
        }
	}

    void OnOptionClick()
    {
        isClick = true;
        // clickSwitch holds the state from the last Update, so each click toggles the menu: a
        // closed menu opens and an open one closes.
        if (clickSwitch)
        {
            isClick = false;
        }
    }
    void OnGameCenterClick()
    {
        s_char.state = 1;
    }

    void OnUpgradeClick()
    {
        s_blackAll._type = BlackAll.type.loadMenu;
    }
    void OnNewsButtonClick()
    {
        isFFClick = true;
    }

}
