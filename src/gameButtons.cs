/*
 * Moves this panel with a per-frame state machine: state 0 slides it up to its start height, 1
 * drops it past a resting height and 2 brings it back up to rest there. Each state also tweens the
 * FlightFightButton object, back to its recorded height or to -1.8. Other scripts set state, and
 * the click handlers reset it, clear the backdrop or start a scene load.
 */
using UnityEngine;

public class gameButtons : MonoBehaviour {

    /// <summary>
    /// Values other than 0, 1 and 2 leave the panel where it is.
    /// </summary>
    public int state = 0;
    private Transform myTransform;
    private float startPosY;
    private float needPosY;
    public float targerPosY;
    public float moveSpeed;

    private GameObject blackGround;
    private ItemScale s_blackGround;
    private GameObject blackAll;
    private BlackAll s_blackAll;

    private GameObject flightFightButton;
    private float startFFPos;
	
    void Awake()
    {
        myTransform = transform;

        blackGround = GameObject.Find("BlackGround");
        s_blackGround = blackGround.GetComponent<ItemScale>();

        blackAll = GameObject.Find("BlackAll");
        s_blackAll = blackAll.GetComponent<BlackAll>();

        flightFightButton = GameObject.Find("FlightFightButton");
        startFFPos = flightFightButton.transform.position.y;
	}

	// Use this for initialization
	void Start () {
        startPosY = myTransform.position.y;
        // The resting height is the start height minus targerPosY, e.g. start 3 and targerPosY 4
        // give -1.
        needPosY = startPosY - targerPosY;
	}
	
	// Update is called once per frame
	void Update () {
        State();
	}

    void State(){
        switch (state)
        {
            case 0:MoveBack();
                break;
            case 1: MoveDown();
                break;
            case 2: Stop();
                break;
        }
    }

    void MoveBack()
    {
        // Moves by moveSpeed per frame, not per second, so the speed depends on frame rate; the
        // clamp below stops it at startPosY.
        myTransform.Translate(0f, moveSpeed, 0f);

        iTween.MoveTo(flightFightButton, iTween.Hash("y", startFFPos, "time", 0.5f));

        if (myTransform.position.y >= startPosY)
        {
            myTransform.position = new Vector3(myTransform.position.x, startPosY, myTransform.position.z);
        }
    }

    void MoveDown()
    {

        myTransform.Translate(0f, -moveSpeed, 0f);

        iTween.MoveTo(flightFightButton, iTween.Hash("y",-1.8f, "time", 0.5f));
        // Switching to state 2 a tenth of needPosY's size below it, then moving up in Stop, gives a
        // small overshoot and settle, e.g. -1 becomes -1.1.
        if (myTransform.position.y <= needPosY - Mathf.Abs(needPosY) * 0.1f)
        {
            state = 2;
        }
    }

    void Stop()
    {
        myTransform.Translate(0f, moveSpeed, 0f);
        // Once at or above the resting height it is snapped there, so state 2 ends settled until
        // state changes.
        if (myTransform.position.y >= needPosY) 
        {
            myTransform.position = new Vector3(myTransform.position.x, needPosY, myTransform.position.z);
        }
    }

    public void OnResumeClick()//按下resumeButton以后的动作
    {
        state = 0;
        s_blackGround.state = 0;  
    }

    public void OnStartClick()//按下startButton以后的动作
    {
        GameManager.isGameOver = false;
        PlayerPrefs.SetInt("GroundState", Random.Range(0, 2));
        s_blackAll._type = BlackAll.type.loadLevel;
    }
    
    public void OnMenuClick()//按下MenuButton以后的动作
    {
        GameManager.isGameOver = false;
        Application.LoadLevel("Start");
    }

}
