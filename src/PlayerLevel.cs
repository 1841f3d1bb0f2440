using UnityEngine;

/// <summary>
/// Drives one shop row: each frame it recomputes the price, level text and button label from saved
/// progress, and on click hands the price and item to the shared confirm panel.
/// </summary>
public class PlayerLevel : MonoBehaviour 
{
	/// <summary>
	/// Each value maps one-to-one onto a warningState.state value in OnFireUpgradeClick; adding an
	/// entry here needs a matching case there.
	/// </summary>
	public enum state
	{
		player01Level,
		smallPlayer01,
		smallPlayer02,
		player02level,
		player02Bullet_small,
		speedUp,
		ciTie,
		scoreLevel,
		superBullet
	}
	
	public state _state;
	
	private GameObject warning;
	private WarningTransform t_warning;
	private warningState s_warning;
	
	public UIFont english;
	public UIFont chinese;
	public UIFont japanese;
	
	public string buy;
	public string upgrade;
	
	public string buyJA;
	public string upgradeJA;
	
	public GameObject needMoneyLabel;
	private UILabel l_needMoney;
	public int needMoney;
	
	public GameObject countLabel;
	private UILabel l_count;
	
	public GameObject buttonLabel;
	private UILabel s_buttonLabel;
	
	public bool isNeedBuy;
	
	public GameObject buttonGroups;
	
	void Awake()
	{
		// Needs a scene object named exactly "Warning" carrying both WarningTransform and
		// warningState, or Awake throws.
		warning = GameObject.Find("Warning");
		t_warning = warning.GetComponent<WarningTransform>();
		s_warning = warning.GetComponent<warningState>();
		
		l_needMoney = needMoneyLabel.GetComponent<UILabel>();
		l_count = countLabel.GetComponent<UILabel>();
		s_buttonLabel = buttonLabel.GetComponent<UILabel>();
	}
	
	void Start () {
	
	}
	
	/// <summary>
	/// Runs every frame, so a purchase saved to PlayerPrefs shows on the row without any refresh
	/// call.
	/// </summary>
	void Update () 
	{
		NeedMoney();
		
		// Pressing C wipes every saved key, including currency and all levels: in the editor only.
#if UNITY_EDITOR
		if(Input.GetKeyDown ("c"))
		{
			PlayerPrefs.DeleteAll();
		}
#endif
	}
	
	
	/// <summary>
	/// The colour is chosen from the price left over from the previous frame before the switch
	/// below recomputes it, so it can lag one frame behind a purchase.
	/// </summary>
	void NeedMoney()
	{
		// A missing "screw" key reads as 0, so any positive price shows red on a fresh save.
		if(needMoney <= PlayerPrefs.GetInt("screw"))
		{
			l_needMoney.color = Color.white;
		}
		else
		{
			l_needMoney.color = Color.red;
		}
		
		l_needMoney.text = needMoney.ToString();
		
		switch(_state)
		{
			
			case state.player01Level:
			
				// Only exactly 40 counts as max; a saved level above 40 would keep selling
				// upgrades.
				if(PlayerPrefs.GetInt("player01Level") == 40)
				{
					l_count.text = "Max";
					if(buttonGroups)
					{
						buttonGroups.SetActive(false);
					}
				}
				else
				{
					// Level 0 costs 150, level 10 costs 1650, level 39 costs 6000.
					needMoney = 150 + PlayerPrefs.GetInt("player01Level") * 150;
					
					l_count.text = PlayerPrefs.GetInt("player01Level").ToString("00");
				
					// "font" picks the language: 0 English, 1 Chinese, 2 Japanese; any other value
					// leaves the label as it was.
					if(PlayerPrefs.GetInt ("font") == 0)
					{
						s_buttonLabel.font = english;
						s_buttonLabel.text = "Upgrade";
					}
					if(PlayerPrefs.GetInt ("font") == 1)
					{
						s_buttonLabel.font = chinese;
						s_buttonLabel.text = upgrade;
						// English never resets the scale, so after switching from Chinese or
						// Japanese the previous scale stays.
						buttonLabel.transform.localScale = new UnityEngine.Vector3(75.0f, 75.0f, 0.0f);
					}
					if(PlayerPrefs.GetInt ("font") == 2)
					{
						s_buttonLabel.font = japanese;
						s_buttonLabel.text = upgradeJA;
						buttonLabel.transform.localScale = new UnityEngine.Vector3(40.0f, 40.0f, 0.0f);
					}
					if(buttonGroups)
					{
						buttonGroups.SetActive(true);
					}
					
				}
				
				break;
				
			case state.player02level:
				
				if(PlayerPrefs.GetInt("player02Level") == 40)
				{
					l_count.text = "Max";
					if(buttonGroups)
					{
						buttonGroups.SetActive(false);
					}
				}
				else
				{
					needMoney = 150 + PlayerPrefs.GetInt("player02Level") * 150;
					
					l_count.text = PlayerPrefs.GetInt("player02Level").ToString("00");
				
					if(PlayerPrefs.GetInt ("font") == 0)
					{
						s_buttonLabel.font = english;
						s_buttonLabel.text = "Upgrade";
					}
					if(PlayerPrefs.GetInt ("font") == 1)
					{
						s_buttonLabel.font = chinese;
						s_buttonLabel.text = upgrade;
						buttonLabel.transform.localScale = new UnityEngine.Vector3(75.0f, 75.0f, 0.0f);
					}		
					if(PlayerPrefs.GetInt ("font") == 2)
					{
						s_buttonLabel.font = japanese;
						s_buttonLabel.text = upgradeJA;
						buttonLabel.transform.localScale = new UnityEngine.Vector3(40.0f, 40.0f, 0.0f);
					}	
					if(buttonGroups)
					{
						buttonGroups.SetActive(true);
					}
				}
				
				break;
				
			case state.player02Bullet_small:
			
				l_count.text = PlayerPrefs.GetInt ("player02Bullet_small").ToString("00");
			
				// Level 0 means not yet owned, so the button reads Buy at a flat price instead of
				// the per-level formula.
				if(PlayerPrefs.GetInt("player02Bullet_small") == 0)
				{
					if(PlayerPrefs.GetInt ("font") == 0)
					{
						s_buttonLabel.font = english;
						s_buttonLabel.text = "BUY";
					}
					if(PlayerPrefs.GetInt ("font") == 1)
					{
						s_buttonLabel.font = chinese;
						s_buttonLabel.text = buy;
						buttonLabel.transform.localScale = new UnityEngine.Vector3(75.0f, 75.0f, 0.0f);
					}	
					if(PlayerPrefs.GetInt ("font") == 2)
					{
						s_buttonLabel.font = japanese;
						s_buttonLabel.text = buyJA;
						// Japanese Buy uses 50 here, unlike the 40 used on every other Japanese
						// label.
						buttonLabel.transform.localScale = new UnityEngine.Vector3(50.0f, 50.0f, 0.0f);
					}	
			
					needMoney = 12000;
					if(buttonGroups)
					{
						buttonGroups.SetActive(true);
					}
				}
				else if(PlayerPrefs.GetInt("player02Bullet_small") < 40)
				{
					if(PlayerPrefs.GetInt ("font") == 0)
					{
						s_buttonLabel.font = english;
						s_buttonLabel.text = "Upgrade";
					}
					if(PlayerPrefs.GetInt ("font") == 1)
					{
						s_buttonLabel.font = chinese;
						s_buttonLabel.text = upgrade;
						buttonLabel.transform.localScale = new UnityEngine.Vector3(75.0f, 75.0f, 0.0f);
					}	
					if(PlayerPrefs.GetInt ("font") == 2)
					{
						s_buttonLabel.font = japanese;
						s_buttonLabel.text = upgradeJA;
						buttonLabel.transform.localScale = new UnityEngine.Vector3(40.0f, 40.0f, 0.0f);
					}
					
					// Level 1 costs 300, level 39 costs 6000.
					needMoney = PlayerPrefs.GetInt("player02Bullet_small") * 150 + 150;
					if(buttonGroups)
					{
						buttonGroups.SetActive(true);
					}
				}
				else if(PlayerPrefs.GetInt("player02Bullet_small") >= 40)
				{
					l_count.text = "Max";
					if(buttonGroups)
					{
						buttonGroups.SetActive(false);
					}
				}
				
				break;
			
			case state.smallPlayer01:
			
				// This row stores its progress under "player01Bullet_L", not under a key named
				// after the enum value.
				l_count.text = PlayerPrefs.GetInt ("player01Bullet_L").ToString("00");
			
				if(PlayerPrefs.GetInt("player01Bullet_L") == 0)
				{
					if(PlayerPrefs.GetInt ("font") == 0)
					{
						s_buttonLabel.font = english;
						s_buttonLabel.text = "BUY";
					}
					if(PlayerPrefs.GetInt ("font") == 1)
					{
						s_buttonLabel.font = chinese;
						s_buttonLabel.text = buy;
						buttonLabel.transform.localScale = new UnityEngine.Vector3(75.0f, 75.0f, 0.0f);
					}	
					if(PlayerPrefs.GetInt ("font") == 2)
					{
						s_buttonLabel.font = japanese;
						s_buttonLabel.text = buyJA;
						buttonLabel.transform.localScale = new UnityEngine.Vector3(40.0f, 40.0f, 0.0f);
					}	
			
					needMoney = 6000;
					if(buttonGroups)
					{
						buttonGroups.SetActive(true);
					}
				}
				else if(PlayerPrefs.GetInt("player01Bullet_L") < 40)
				{
					if(PlayerPrefs.GetInt ("font") == 0)
					{
						s_buttonLabel.font = english;
						s_buttonLabel.text = "Upgrade";
					}
					if(PlayerPrefs.GetInt ("font") == 1)
					{
						s_buttonLabel.font = chinese;
						s_buttonLabel.text = upgrade;
						buttonLabel.transform.localScale = new UnityEngine.Vector3(75.0f, 75.0f, 0.0f);
					}	
					if(PlayerPrefs.GetInt ("font") == 2)
					{
						s_buttonLabel.font = japanese;
						s_buttonLabel.text = upgradeJA;
						buttonLabel.transform.localScale = new UnityEngine.Vector3(40.0f, 40.0f, 0.0f);
					}	
					// Level 1 costs 300, level 39 costs 4100.
					needMoney = PlayerPrefs.GetInt("player01Bullet_L") * 100 + 200;
					if(buttonGroups)
					{
						buttonGroups.SetActive(true);
					}
				}
				else if(PlayerPrefs.GetInt("player01Bullet_L") >= 40)
				{
					l_count.text = "Max";
					if(buttonGroups)
					{
						buttonGroups.SetActive(false);
					}
				}
			
				break;
				
			case state.smallPlayer02:
			
				// Shares the price table of smallPlayer01 but reads "player01Bullet_R".
				l_count.text = PlayerPrefs.GetInt ("player01Bullet_R").ToString("00");
			
				if(PlayerPrefs.GetInt("player01Bullet_R") == 0)
				{
					if(PlayerPrefs.GetInt ("font") == 0)
					{
						s_buttonLabel.font = english;
						s_buttonLabel.text = "BUY";
					}
					if(PlayerPrefs.GetInt ("font") == 1)
					{
						s_buttonLabel.font = chinese;
						s_buttonLabel.text = buy;
						buttonLabel.transform.localScale = new UnityEngine.Vector3(75.0f, 75.0f, 0.0f);
					}		
					if(PlayerPrefs.GetInt ("font") == 2)
					{
						s_buttonLabel.font = japanese;
						s_buttonLabel.text = buyJA;
						buttonLabel.transform.localScale = new UnityEngine.Vector3(40.0f, 40.0f, 0.0f);
					}
			
					needMoney = 6000;
					if(buttonGroups)
					{
						buttonGroups.SetActive(true);
					}
				}
				else if(PlayerPrefs.GetInt("player01Bullet_R") < 40)
				{
					if(PlayerPrefs.GetInt ("font") == 0)
					{
						s_buttonLabel.font = english;
						s_buttonLabel.text = "Upgrade";
					}
					if(PlayerPrefs.GetInt ("font") == 1)
					{
						s_buttonLabel.font = chinese;
						s_buttonLabel.text = upgrade;
						buttonLabel.transform.localScale = new UnityEngine.Vector3(75.0f, 75.0f, 0.0f);
					}	
					if(PlayerPrefs.GetInt ("font") == 2)
					{
						s_buttonLabel.font = japanese;
						s_buttonLabel.text = upgradeJA;
						buttonLabel.transform.localScale = new UnityEngine.Vector3(40.0f, 40.0f, 0.0f);
					}	
					needMoney = PlayerPrefs.GetInt("player01Bullet_R") * 100 + 200;
					if(buttonGroups)
					{
						buttonGroups.SetActive(true);
					}
				}
				else if(PlayerPrefs.GetInt("player01Bullet_R") >= 40)
				{
					l_count.text = "Max";
					if(buttonGroups)
					{
						buttonGroups.SetActive(false);
					}
				}
				
				break;
				
			case state.speedUp:
			
				// The max test reads the live GameManager value while the text and price read the
				// saved key, so the two must stay in step.
				if(GameManager.speedUpTimeMax == 6.0f)
				{
					l_count.text = "Max";
					if(buttonGroups)
					{
						buttonGroups.SetActive(false);
					}
				}
				else
				{
					// Shown level is saved seconds halved: 4 seconds shows "02".
					l_count.text = (PlayerPrefs.GetFloat("speedUpTimeMax") / 2.0f).ToString("00");
					if(PlayerPrefs.GetInt ("font") == 0)
					{
						s_buttonLabel.font = english;
						s_buttonLabel.text = "Upgrade";
					}
					if(PlayerPrefs.GetInt ("font") == 1)
					{
						s_buttonLabel.font = chinese;
						s_buttonLabel.text = upgrade;
						buttonLabel.transform.localScale = new UnityEngine.Vector3(75.0f, 75.0f, 0.0f);
					}	
					if(PlayerPrefs.GetInt ("font") == 2)
					{
						s_buttonLabel.font = japanese;
						s_buttonLabel.text = upgradeJA;
						buttonLabel.transform.localScale = new UnityEngine.Vector3(40.0f, 40.0f, 0.0f);
					}
					
					// 4 seconds costs 16000; the cast truncates any fraction.
					needMoney = (int)(PlayerPrefs.GetFloat("speedUpTimeMax") * 4000.0f);
					
					if(buttonGroups)
					{
						buttonGroups.SetActive(true);
					}
				}
			
				break;
				
			case state.ciTie:
			
				if(GameManager.ciliTimeMax == 30f)
				{
					l_count.text = "Max";
					if(buttonGroups)
					{
						buttonGroups.SetActive(false);
					}
				}
				else
				{
					// 20 seconds shows "02"; fractions round in the "00" format.
					l_count.text = (PlayerPrefs.GetFloat("ciliTimeMax") / 10.0f).ToString("00");
					if(PlayerPrefs.GetInt ("font") == 0)
					{
						s_buttonLabel.font = english;
						s_buttonLabel.text = "Upgrade";
					}
					if(PlayerPrefs.GetInt ("font") == 1)
					{
						s_buttonLabel.font = chinese;
						s_buttonLabel.text = upgrade;
						buttonLabel.transform.localScale = new UnityEngine.Vector3(75.0f, 75.0f, 0.0f);
					}	
					if(PlayerPrefs.GetInt ("font") == 2)
					{
						s_buttonLabel.font = japanese;
						s_buttonLabel.text = upgradeJA;
						buttonLabel.transform.localScale = new UnityEngine.Vector3(40.0f, 40.0f, 0.0f);
					}
					
					// 20 seconds costs 10000.
					needMoney = (int)(PlayerPrefs.GetFloat("ciliTimeMax") * 500f);
					
					if(buttonGroups)
					{
						buttonGroups.SetActive(true);
					}
				}
				break;
				
			case state.scoreLevel:

				if(GameManager.scoreLevelMax == 3)
				{
					l_count.text = "Max";
					if(buttonGroups)
					{
						buttonGroups.SetActive(false);
					}
				}
				else
				{
					l_count.text = PlayerPrefs.GetInt("scoreLevelMax").ToString("00");
				
					if(PlayerPrefs.GetInt ("font") == 0)
					{
						s_buttonLabel.font = english;
						s_buttonLabel.text = "Upgrade";
					}
					if(PlayerPrefs.GetInt ("font") == 1)
					{
						s_buttonLabel.font = chinese;
						s_buttonLabel.text = upgrade;
						buttonLabel.transform.localScale = new UnityEngine.Vector3(75.0f, 75.0f, 0.0f);
					}	
					if(PlayerPrefs.GetInt ("font") == 2)
					{
						s_buttonLabel.font = japanese;
						s_buttonLabel.text = upgradeJA;
						buttonLabel.transform.localScale = new UnityEngine.Vector3(40.0f, 40.0f, 0.0f);
					}
					
					// A saved level of 0 prices the upgrade at 0.
					needMoney = PlayerPrefs.GetInt("scoreLevelMax") * 8000;
					
					if(buttonGroups)
					{
						buttonGroups.SetActive(true);
					}
				}				
				break;
				
			case state.superBullet:
			
				// Unlike speedUp and ciTie, this compares the saved key itself, and only an exact
				// 30 counts as max.
				if(PlayerPrefs.GetFloat("superBulletTimeMax") == 30f)
				{
					l_count.text = "Max";
					if(buttonGroups)
					{
						buttonGroups.SetActive(false);
					}
				}
				else
				{
					l_count.text = (PlayerPrefs.GetFloat("superBulletTimeMax") / 10f).ToString("00");
					
					if(PlayerPrefs.GetInt ("font") == 0)
					{
						s_buttonLabel.font = english;
						s_buttonLabel.text = "Upgrade";
					}
					if(PlayerPrefs.GetInt ("font") == 1)
					{
						s_buttonLabel.font = chinese;
						s_buttonLabel.text = upgrade;
						buttonLabel.transform.localScale = new UnityEngine.Vector3(75.0f, 75.0f, 0.0f);
					}	
					if(PlayerPrefs.GetInt ("font") == 2)
					{
						s_buttonLabel.font = japanese;
						s_buttonLabel.text = upgradeJA;
						buttonLabel.transform.localScale = new UnityEngine.Vector3(40.0f, 40.0f, 0.0f);
					}
					
					// The float is truncated before multiplying: 20.7 seconds costs 20 * 1200 =
					// 24000.
					needMoney = (int)PlayerPrefs.GetFloat("superBulletTimeMax") * 1200;
					
					if(buttonGroups)
					{
						buttonGroups.SetActive(true);
					}
				}
					
				break;
			
			
		}
	}
	
	/// <summary>
	/// Opens the confirm panel either way; only with enough currency does it pass on the price and
	/// which item, leaving the actual purchase to warningState.
	/// </summary>
	void OnFireUpgradeClick()
	{
		// Uses the price computed by the last NeedMoney run, so it matches what the label shows.
		if(PlayerPrefs.GetInt ("screw") >= needMoney)
		{
			t_warning.state = 1;
			s_warning.money = needMoney;
			GameManager.iWantToBuy = true;
			switch(_state)
			{
				case state.player01Level:
					s_warning._state = warningState.state.player01Level;
					break;
				case state.player02level:
					s_warning._state = warningState.state.player02Level;
					break;
				case state.player02Bullet_small:
					s_warning._state = warningState.state.player02Bullet_small;
					break;
				case state.smallPlayer01:
					s_warning._state = warningState.state.smallPlayer01;
					break;
				case state.smallPlayer02:
					s_warning._state = warningState.state.smallPlayer02;
					break;
				case state.speedUp:
					s_warning._state = warningState.state.speedUp;
					break;
				case state.ciTie:
					s_warning._state = warningState.state.ciTie;
					break;
				case state.scoreLevel:
					s_warning._state = warningState.state.scoreLevel;
					break;
				case state.superBullet:
					s_warning._state = warningState.state.superBullet;
					break;
			}
		}
		else
		{
			t_warning.state = 1;
			s_warning._state = warningState.state.notEnough;
		}
	}
}
