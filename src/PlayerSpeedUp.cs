/*
 * Runs the player's dash as two states. State 0 hides the effect, holds GameManager.speedUp at 1,
 * slides the player down to y -1.8 and uses a small collider. State 1 shows the effect, plays a
 * sound once, pins speedUp at 5, slides up to y -0.5 with a wide collider, and after a hold time
 * ramps speedUp down. It returns to 0 once speedUp reaches 2. PlayerLives ignores hits while state
 * is not 0.
 */
using UnityEngine;

public class PlayerSpeedUp : MonoBehaviour {

    public int state;

    float time;

    public GameObject speedUp;
	Transform myTransform;
	/// <summary>
	/// 音效
	/// </summary>
	public AudioClip sound;
	public float vulme;
	public float pinck;
	
	bool soundSwitch;
	
	float maxY = -0.5f;
	float mixY = -1.8f;
	
	
	BoxCollider boxCollider;
	
	public bool IsPressSpeed; //判断疾走按钮
	public bool IsShort = true; //短时疾走为真，长时为假（短时）
	
	float ShortTimes = 4; //短时疾走维持时长 
	float longTimes = 8; //长时疾走维持时长


    void Awake()
    {
        myTransform = transform;
		boxCollider = GetComponent<BoxCollider>();
    }


    void Start ()
	{
		
	}
	
	void Update ()
	{
		State();
	}


    void State()
    {
        switch (state)
        {
            case 0:
				// Stopping the sound and clearing soundSwitch here means the next entry into state
				// 1 plays it again.
				SlashTools.SoundStop(gameObject);
				soundSwitch = false;
                Normal();
				MixY();
				boxCollider.size = new Vector3(0.5f,0.9f,0.2f);
                break;

            case 1:
                SpeedUp();
				MaxY();
				// The dash box is 5 units wide, against 0.5 in state 0.
				boxCollider.size = new Vector3(5f,0.57f,0.2f);
                break;
        }
		
		
    }

    void SpeedUp()
    {
		speedUp.SetActive(true);
        time += Time.deltaTime;
		// The hold time is 5 s for a short press, 10 s for a long one, and
		// GameManager.speedUpTimeMax when no press flag is set.
		if(IsPressSpeed)  //判断是否按了疾走
		{
			float holdTime = 0;
			if(IsShort) //短时
				holdTime = 5;
			else
				holdTime = 10; //长时
			if (time >= holdTime)
			{
				// After the hold, speedUp falls 5 per second from 5, so it reaches 2 after about
				// 0.6 s.
				GameManager.speedUp -= 5f * Time.deltaTime;
				if (GameManager.speedUp <= 2)
				{
					IsPressSpeed = false;
					state = 0;
					time = 0;
				}
			}
			else
			{ 
				// Pinned at 5 until the hold ends, so PlayerEmitter and SmallPlayerEmitter stop
				// firing (they need below 5) and Player02Gun stops (it needs below 2).
				GameManager.speedUp = 5f;
			}
		}
		else if (time >= GameManager.speedUpTimeMax){
			GameManager.speedUp -= 5f * Time.deltaTime;
			if (GameManager.speedUp <= 2)
			{
				IsPressSpeed = false;
				state = 0;
				time = 0;
			}
		}
		else
		{ 
			GameManager.speedUp = 5f;
		}
		
		
		if(!soundSwitch){
			SlashTools.SoundPlay(gameObject,sound,vulme,pinck);
			soundSwitch = true;
		}
    }

    void Normal()
    {
        speedUp.SetActive(false);
        GameManager.speedUp = 1f;
    }
	
	void MaxY(){
		myTransform.Translate(0,4 * Time.deltaTime,0);
		// Moves up 4 per second and clamps at -0.5; MixY does the same downward to -1.8.
		if(myTransform.position.y >= maxY){
			myTransform.position = new Vector3(myTransform.position.x,maxY,myTransform.position.z);
		}
	}

	void MixY(){
		myTransform.Translate(0,-4 * Time.deltaTime,0);
		if(myTransform.position.y <= mixY){
			myTransform.position = new Vector3(myTransform.position.x,mixY,myTransform.position.z);
		}
	}
}
