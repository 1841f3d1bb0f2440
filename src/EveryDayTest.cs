using UnityEngine;

/// <summary>
/// Tracks the consecutive-day streak and marks the current day card.
/// </summary>
public class EveryDayTest : MonoBehaviour 
{
	public int state;
	public GameObject[] days;
	EveryDaySpriteSwitch s_days;
	private EveryDay s_everyDay;
	

	void Awake()
	{
		s_everyDay = GetComponent<EveryDay>();
	}

	void Start () 
	{
		DateTest();

		// After day 7 the streak wraps to 1; days is indexed by day, so it needs at least 8
		// entries.
		if (PlayerPrefs.GetInt("state") >= 8)
		{
			PlayerPrefs.SetInt("state", 1);
			s_days = days[1].GetComponent<EveryDaySpriteSwitch>();
			s_days.state = 1;
		}
	}
	
	void Update () 
	{
#if UNITY_EDITOR
		if (Input.GetKeyDown("c"))
		{
			PlayerPrefs.DeleteAll();
		}
#endif

		// Reads the day each frame; a value past the days array length would throw.
		state = PlayerPrefs.GetInt("state");
		s_days = days[state].GetComponent<EveryDaySpriteSwitch>();
		s_days.state = 1;

	}

	void DateTest()
	{
		int mouth = System.DateTime.Now.Month;
		int day = System.DateTime.Now.Day;
		

		// Date packed as month*100+day, e.g. March 5 gives 305.
		int todayData = (mouth * 100) + day;

		// A stored "together" of 0 means first run: start the streak at day 1.
		if (PlayerPrefs.GetInt("together") == 0)
		{
			s_everyDay.state = 1;
			PlayerPrefs.SetInt("state", 1);
			PlayerPrefs.SetInt("together", todayData);
			PlayerPrefs.SetInt("mouth", mouth);
		}

		else if (mouth == PlayerPrefs.GetInt("mouth"))
		{


			// Same month: a gap of 1 continues the streak, more than 1 resets it, 0 (same day)
			// changes nothing.
			if ((todayData - PlayerPrefs.GetInt("together")) == 1)
			{
				s_everyDay.state = 1;
				PlayerPrefs.SetInt("state", PlayerPrefs.GetInt("state") + 1);
				
				PlayerPrefs.SetInt("together", todayData);
				PlayerPrefs.SetInt("mouth", mouth);
			}
			if ((todayData - PlayerPrefs.GetInt("together")) > 1)
			{
				s_everyDay.state = 1;
				PlayerPrefs.SetInt("state", 1);
				PlayerPrefs.SetInt("together", todayData);
				PlayerPrefs.SetInt("mouth", mouth);
			}
		}
		else
		{
			s_everyDay.state = 1;
			// A new month continues the streak only when the last visit was yesterday.
			System.DateTime yesterday = System.DateTime.Now.AddDays(-1);
			if (PlayerPrefs.GetInt("together") == yesterday.Month * 100 + yesterday.Day)
				PlayerPrefs.SetInt("state", PlayerPrefs.GetInt("state") + 1);
			else
				PlayerPrefs.SetInt("state", 1);
			
			PlayerPrefs.SetInt("together", todayData);
			PlayerPrefs.SetInt("mouth", mouth);
		}

		Debug.Log(PlayerPrefs.GetInt("together"));
	}
}
