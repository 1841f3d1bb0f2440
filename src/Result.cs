/*
 * Runs the end-of-run results panel. Once GameManager.isGameOver has been true for half a second,
 * it sets the AllMoneys group's state to 1, slides this panel in and starts a counting chain. Each
 * frame the shown screw count rises, then the score, then the distance, and each stage starts only
 * after the one before has reached its GameManager total. When the distance finishes, a new best
 * is slid in and saved, the earned currency is added once, and the result buttons are raised.
 */
using UnityEngine;

public class Result : MonoBehaviour
{
	public int state;
	private Transform myTransform;
	private float startPosY;
	private float needPosY;
	public float targerPosY;
	public float moveSpeed;
	/// <summary>
	/// 关门计时器
	/// </summary>	
	private float time;
	/// <summary>
	/// 过渡累加
	/// </summary>
	public GameObject screw;
	public GameObject mi;
	public GameObject score;
	public GameObject addMoney;
	private UILabel s_crew;
	private UILabel s_mi;
	private UILabel s_score;
	private UILabel s_addMoney;
	
	private bool isCountStart;
    private bool soundSwitch;
    private bool addSwitch;
	
	/// <summary>
	/// Running counters shown as they count up, and the currency earned.
	/// </summary>
	private int screwShown;
	private int scoreShown;
	private int miShown;
	private int moneyEarned;
	/// <summary>
	/// 数字增加速度
	/// </summary>
	private int addSpeed;
	private BecomeVisible s_addVisible;

	private GameObject allMoneys;
	private BecomeVisible s_allMoneys;

	private GameObject resultButtons;
	private ResultButtons s_resultButtons;
	public GameObject bestDistance;
	private UILabel s_bestDistance;
	private BestCount scale_bestDis;

    private GameObject gameCenterGroup;
    private MoveToLR s_gameCenterGroup;

	void Awake(){
		myTransform = transform;
		s_crew = screw.GetComponent<UILabel>();
		s_mi = mi.GetComponent<UILabel>();
		s_score = score.GetComponent<UILabel>();
		s_addMoney = addMoney.GetComponent<UILabel>();
		s_addVisible = addMoney.GetComponent<BecomeVisible>();
		allMoneys = GameObject.Find("AllMoneys");
		s_allMoneys = allMoneys.GetComponent<BecomeVisible>();
		resultButtons = GameObject.Find("ResultButtons");
		s_resultButtons = resultButtons.GetComponent<ResultButtons>();
		s_bestDistance = bestDistance.GetComponent<UILabel>();
		scale_bestDis = bestDistance.GetComponent<BestCount>();
        gameCenterGroup = GameObject.Find("GameCenterGroup");
        s_gameCenterGroup = gameCenterGroup.GetComponent<MoveToLR>();
	}
	// Use this for initialization
	void Start () {
		startPosY = myTransform.position.y;
		needPosY = startPosY+targerPosY;
		// Screws rise by addSpeed/15, which is 1 per frame in integer division, while score and
		// distance rise by 15 per frame.
		addSpeed = 15;
		// The "0,000" format pads and groups digits, so 7 shows as 0,007 and 1234 as 1,234.
		s_bestDistance.text= PlayerPrefs.GetInt("bestDistance").ToString("0,000")+"M";
	}
	
	// Update is called once per frame
	void Update () {
		State();
		IsGameOver();
		if (isCountStart) Counts();
	}
	void State(){
		switch (state)
		{
			case 0:
			MoveBack();
			break;
			
			case 1:
			MoveDown();
			break;
			
			case 2:
			Stop();
			break;
		}
	}
	void MoveBack(){
		myTransform.Translate(0, -moveSpeed, 0);
		if (myTransform.position.y <= startPosY)
		{
			myTransform.position = new Vector3(myTransform.position.x,startPosY,myTransform.position.z);
		}
	}
	void MoveDown(){
		myTransform.Translate(0, +moveSpeed, 0);
		// The panel overshoots before settling: with a start y of 2 and targerPosY 3, needPosY is
		// 5, so it rises to 6 and Stop then brings it back down to 5.
		if ( myTransform.position.y >= needPosY*1.2f)
		{
			state =2;
		}
	}
	void Stop()
	{
		myTransform.Translate(0,-moveSpeed,0);
		if (myTransform.position.y <= needPosY)
		{
			myTransform.position = new Vector3(myTransform.position.x,needPosY,myTransform.position.z);
		}
	}
	void IsGameOver()
	{
		if (GameManager.isGameOver)
		{
           time +=Time.deltaTime;
		// The timer resets after each half second, so while the game is over these assignments
		// repeat every half second.
		if (time>0.5f)
		{
			
			s_allMoneys.state =1;
			
			state =1;
			isCountStart = true;
			time = 0;
			}
		}
	}
	void Counts()
	{
        if (!soundSwitch)
        {
           GetComponent<AudioSource>().Play();
            soundSwitch = true;
            // A missing key reads as 0, so the first finished run stores its distance as the best
            // straight away.
            if (PlayerPrefs.GetInt("bestDistance") == 0)
            {
                PlayerPrefs.SetInt("bestDistance",(int)GameManager.mi);
                Debug.Log(PlayerPrefs.GetInt("bestDistance"));
            }
            else
            {
                if (GameManager.mi> PlayerPrefs.GetInt("bestDistance"))
                {
                }
            }
        }
        

		screwShown +=addSpeed/15;
		// The next stage runs before the clamp and keeps running on every later frame, because
		// screwShown stays at the total.
		if(screwShown>= GameManager.screw)
		{
			ScoreCount();
			screwShown = GameManager.screw;
		}
		s_crew.text = screwShown.ToString("0");
	}
	
	void ScoreCount()
	{
		scoreShown+=addSpeed;
		if (scoreShown>=GameManager.score)
		{
			MiCount();
			scoreShown = GameManager.score;
		}
			s_score.text = scoreShown.ToString("0000");
	}
	
	void MiCount()
	{
		miShown+=addSpeed;
		if (miShown>= GameManager.mi)
		{
            // Once the best is saved, mi no longer exceeds it, so the slide and the BestCount pop
            // trigger stop repeating.
            if (GameManager.mi > PlayerPrefs.GetInt("bestDistance"))
            {
                // Slides the group 0.3 units per frame while counting ends and stops at x = 1.2;
                // the best is saved there, so the slide runs to its end.
                gameCenterGroup.transform.position += new Vector3(0.3f, 0, 0);
                if (gameCenterGroup.transform.position.x >= 1.2f)
                {
                    gameCenterGroup.transform.position = new Vector3(1.2f, gameCenterGroup.transform.position.y, gameCenterGroup.transform.position.z);
                    PlayerPrefs.SetInt("bestDistance", (int)GameManager.mi);
                }
                Debug.Log(PlayerPrefs.GetInt("bestDistance"));
                scale_bestDis.isStart = true;
            }
			AddMoney();
			miShown = (int)GameManager.mi;
		}
        s_bestDistance.text = PlayerPrefs.GetInt("bestDistance").ToString("0,000") + "M";
         s_mi.text = miShown.ToString();
	}
	
	void AddMoney()
	{
		// With score 3000 over 1500 m, (int)(3000/1500*4) is 8 and (int)(1500/500) is 3, giving
		// 24; runs under 500 m earn 0.
		moneyEarned = (int)(GameManager.score/GameManager.mi*4f)*(int)(GameManager.mi/500f);
		s_addMoney.text = "+"+moneyEarned.ToString();
		s_addVisible.state =1;
        // AddMoney runs every frame after counting ends; addSwitch limits the award, save, sound
        // stop and button raise to the first call.
        if (!addSwitch)
        {
            GameManager.AddScrew(moneyEarned);
            GameManager.SaveScrewCount(GameManager.screw);
            GetComponent<AudioSource>().Stop();
            s_resultButtons.state = 1;
            addSwitch = true;
        }
		

	}
}
