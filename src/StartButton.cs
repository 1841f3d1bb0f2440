/*
 * Pulses the start button's scale between its starting size and 1.2 times that size, and asks
 * BlackAll to load a level when clicked. Each Update runs a two-state loop. State 0 shrinks the
 * button back over 1 s, state 1 grows it over 0.5 s, and each state switches to the other once the
 * scale passes its goal.
 */
using UnityEngine;

public class StartButton : MonoBehaviour {

    private Transform myTransform;

    public int state;

    private Vector3 startScale;
    private Vector3 targerScale;
    private bool iSwitch;

    private GameObject blackAll;
    private BlackAll s_blackAll;
	// Use this for initialization
    void Awake()
    {
        myTransform = transform;
        blackAll = GameObject.Find("BlackAll");
        s_blackAll = blackAll.GetComponent<BlackAll>();
    }
	void Start () {
        Time.timeScale = 1;
        startScale = myTransform.localScale;
        // A start scale of 1.0 gives a target of 1.2 on all three axes, taken from the x scale
        // alone.
        float size = myTransform.localScale.x * 1.2f;
        targerScale = new Vector3(size, size, size);
	}
	
	// Update is called once per frame
	void Update () {
            State();
	}
    void State()
    {
        switch (state)
        {
            case 0:
                // iSwitch lets each phase start its tween only once; it is cleared when the phase
                // switches.
                if (!iSwitch)
                {
                    iTween.ScaleTo(  this.gameObject, iTween.Hash("scale", startScale, "time", 1.0f, "easetype", iTween.EaseType.linear, "delay", 0));
                    iSwitch = true;
                }
                // The button starts at rest in state 0, so this check passes on the first frame
                // and the pulse opens by growing.
                if (myTransform.localScale.x <= startScale.x)
                {
                    state = 1;
                    iSwitch = false;
                }
                break;
            case 1:
                if (!iSwitch)
                {
                    iTween.ScaleTo( this.gameObject, iTween.Hash("scale", targerScale, "time", 0.5f, "easetype", iTween.EaseType.linear ,"delay",0));
                    iSwitch = true;
                }
                if (myTransform.localScale.x >= targerScale.x)
                {
                    state = 0;
                    iSwitch = false;
                }
                break;
        }
    }
    void  OnClick()
    {
        s_blackAll._type = BlackAll.type.loadLevel;
    }
    public void StartClick()
    {
        s_blackAll._type = BlackAll.type.loadLevel;
    }
}
