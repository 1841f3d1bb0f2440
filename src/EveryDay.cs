/*
 * This animates a daily-reward panel and pays the daily reward. State 1 opens and state 2 closes,
 * each by a timed sequence that staggers iTween moves of day cards 1 to 7 by 0.1 s, moves the
 * reward button and money display, and sets the BlackGround overlay. Each sequence ends in state
 * 0, which zeroes the timer. days needs at least 8 entries.
 */
using UnityEngine;

public class EveryDay : MonoBehaviour 
{
	public int state;
	public GameObject[] days;
	/// <summary>
	/// This counts the seconds since the current sequence started.
	/// </summary>
	float time;

	public GameObject rewardButton;
	private float rewardStartY;
	private float rewardTargerY;

	/// <summary>
	/// This lets the overlay state be written once per sequence rather than every frame.
	/// </summary>
	private bool blackSwitch;
	private GameObject blackGround;
	private ItemScale s_blackGround;

	private GameObject allMoney;
	private float moneyStartY;
	private float moneytargerY;

	void Awake()
	{
		blackGround = GameObject.Find("BlackGround");
		s_blackGround = blackGround.GetComponent<ItemScale>();
		allMoney = GameObject.Find("AllMoneys");
	}

	void Start () 
	{
		rewardStartY = rewardButton.transform.position.y;
		// When the panel opens the reward button rises one unit and the money display drops one
		// unit.
		rewardTargerY = rewardStartY + 1;

		moneyStartY = allMoney.transform.position.y;
		moneytargerY = moneyStartY - 1;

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
			time = 0;
			break;
			case 1:
			MoveToTarger();	
			break;
			case 2:
			MoveBack();
			break;
		}
	}

	void MoveToTarger()
	{
		if (!blackSwitch)
		{
			s_blackGround.state = 1;
			blackSwitch = true;
		}
		

		time += Time.deltaTime;
		
		// A passed check stays true, so each started card's move is issued again every later
		// frame; each card starts 0.1 s after the one before it.
		if (time > 0f)
		{
			iTween.MoveTo(days[1], iTween.Hash("x", 1.3f, "time", 0.5f));
		}
		if (time > 0.1f)
		{
			iTween.MoveTo(days[2], iTween.Hash("x", 1.3f, "time", 0.5f));
		}
		if (time > 0.2f)
		{
			iTween.MoveTo(days[3], iTween.Hash("x", 1.3f, "time", 0.5f));
		}
		if (time > 0.3f)
		{
			iTween.MoveTo(days[4], iTween.Hash("x", 1.3f, "time", 0.5f));
		}
		
		if (time > 0.4f)
		{
			iTween.MoveTo(days[5], iTween.Hash("x", 1.3f, "time", 0.5f));
			iTween.MoveTo(rewardButton, iTween.Hash("y", rewardTargerY, "time", 0.5f));
			iTween.MoveTo(allMoney, iTween.Hash("y", moneytargerY, "time", 0.5f));
		}
		if (time > 0.5f)
		{
			iTween.MoveTo(days[6], iTween.Hash("x", 1.3f, "time", 0.5f));
		}
		if (time > 0.6f)
		{
			iTween.MoveTo(days[7], iTween.Hash("x", 1.3f, "time", 0.3f));
			// The last card starts after 0.6 s, and the sequence ends in that same frame.
			state = 0;
		}
	}

	void MoveBack()
	{
		if (blackSwitch)
		{
			s_blackGround.state = 0;
			blackSwitch = false;
		}

		time += Time.deltaTime;
		
		if (time > 0f)
		{
			iTween.MoveTo(days[1], iTween.Hash("x", 4.5f, "time", 0.5f));
		}
		if (time > 0.1f)
		{
			iTween.MoveTo(days[2], iTween.Hash("x", 4.5f, "time", 0.5f));
		}
		if (time > 0.2f)
		{

			iTween.MoveTo(days[3], iTween.Hash("x", 4.5f, "time", 0.5f));
		}
		if (time > 0.3f)
		{
			iTween.MoveTo(days[4], iTween.Hash("x", 4.5f, "time", 0.5f));
		}

		if (time > 0.4f)
		{
			iTween.MoveTo(days[5], iTween.Hash("x", 4.5f, "time", 0.5f));
			iTween.MoveTo(rewardButton, iTween.Hash("y", rewardStartY, "time", 0.5f));
		}
		if (time > 0.5f)
		{
			iTween.MoveTo(days[6], iTween.Hash("x", 4.5f, "time", 0.5f));
		}
		if (time > 0.6f)
		{
			iTween.MoveTo(days[7], iTween.Hash("x", 4.5f, "time", 0.3f));
		}

		// Closing waits until 1.5 s before returning the money display, after the cards and the
		// reward button.
		if (time > 1.5f)
		{
			iTween.MoveTo(allMoney, iTween.Hash("y", moneyStartY, "time", 0.5f));
			state = 0;
		}

	}

	/// <summary>
	/// Reward grows with the consecutive-day count in "state": 1 gives 100, rising to 1500 on day
	/// 7; other values give nothing. It is paid once for the day "together" holds.
	/// </summary>
	void OnGetRewardButtonClick()
	{	
		// The panel starts closing whether or not a reward is paid.
		state = 2;
		// rewardDay holds the date code already paid for, so a second click on the same day only
		// closes the panel.
		if (PlayerPrefs.GetInt("rewardDay") == PlayerPrefs.GetInt("together"))
			return;
		PlayerPrefs.SetInt("rewardDay", PlayerPrefs.GetInt("together"));

		if (PlayerPrefs.GetInt("state") == 1)
		{
			GameManager.SaveScrewCount(100);
		}

		if (PlayerPrefs.GetInt("state") == 2)
		{
			GameManager.SaveScrewCount(150);
		}

		if (PlayerPrefs.GetInt("state") == 3)
		{
			GameManager.SaveScrewCount(250);
		}

		if (PlayerPrefs.GetInt("state") == 4)
		{
			GameManager.SaveScrewCount(400);
		}
		
		if (PlayerPrefs.GetInt("state") == 5)
		{
			GameManager.SaveScrewCount(600);
		}

		if (PlayerPrefs.GetInt("state") == 6)
		{
			GameManager.SaveScrewCount(1000);
		}

		if (PlayerPrefs.GetInt("state") == 7)
		{
			GameManager.SaveScrewCount(1500);
		}
	
	}
}
