/*
 * This drives a purchase confirmation panel. Each frame the label shows a localized purchase
 * prompt in white, or a shortage message in red, using the font and text for the stored font index
 * 0, 1 or 2. On confirm it charges money for any purchase kind, closes the panel through
 * WarningTransform state 3, clears GameManager.iWantToBuy and applies the upgrade named by _state.
 * For notEnough it charges nothing and sets getMoreSwitch so that Shop opens.
 */
using UnityEngine;

public class warningState : MonoBehaviour 
{
	public enum state
	{
		notEnough,
		player01Level,
		player02Level,
		player02Bullet_small,
		smallPlayer01,
		smallPlayer02,
		speedUp,
		ciTie,
		scoreLevel,
		superBullet
	}

	/// <summary>
	/// The enum value chooses both the label message and the upgrade applied on OK.
	/// </summary>
	public state _state = state.player01Level;
	public int money;
	private WarningTransform s_transform;
	private GameObject Battery;
	private Batteries s_battery;

	public GameObject uilabel;
	private UILabel s_uilabel; 

	public string toBuy;
	public string notEnough;

	public string toBuyCN;
	public string notEnoughCN;

	public string toBuyJA;
	public string notEnoughJA;
	
	public UIFont english;
	public UIFont chinese;
	public UIFont janpese;

	void Awake()
	{
		s_transform = GetComponent<WarningTransform>();
		s_uilabel = uilabel.GetComponent<UILabel>();

		Battery = GameObject.Find("Batterys");
		s_battery = Battery.GetComponent<Batteries>();
	}

	void Start () 
	{
	
	}
	
	void Update () 
	{
		UILabel();
	}

	void UILabel()
	{
		if(_state == state.notEnough)
		{
			// A font index outside 0 to 2 keeps the previous font and text but still sets the
			// colour.
			if (PlayerPrefs.GetInt("font") == 0)
			{
				s_uilabel.font = english;
				s_uilabel.text = notEnough;
			}
			if (PlayerPrefs.GetInt("font") == 1)
			{
				s_uilabel.font = chinese;
				s_uilabel.text = notEnoughCN;
			}	
			if (PlayerPrefs.GetInt("font") == 2)
			{
				s_uilabel.font = janpese;
				s_uilabel.text = notEnoughJA;
			}
			s_uilabel.color = Color.red;
		}

		if(_state != state.notEnough)
		{
			if (PlayerPrefs.GetInt("font") == 0)
			{
				s_uilabel.font = english;
				s_uilabel.text = toBuy;
			}
			if (PlayerPrefs.GetInt("font") == 1)
			{
				s_uilabel.font = chinese;
				s_uilabel.text = toBuyCN;
			}
			if (PlayerPrefs.GetInt("font") == 2)
			{
				s_uilabel.font = janpese;
				s_uilabel.text = toBuyJA;
			}
			s_uilabel.color = Color.white;
		}
	}

	void OnOKButtonClick()
	{
		if (_state != state.notEnough)
		{
			// money is set per panel in the inspector; for example, 3000 on a speedUp panel passes
			// 3000 here and then adds 2 to the speed-up maximum.
			GameManager.SubScrewCount(money);
		}


		s_transform.state = 3;
		GameManager.iWantToBuy = false;

		switch (_state)
		{
			case state.player01Level:
			PlayerPrefs.SetInt("player01Level", PlayerPrefs.GetInt("player01Level") + 1);
			break;
			case state.player02Level:
			PlayerPrefs.SetInt("player02Level", PlayerPrefs.GetInt("player02Level") + 1);
			break;
			case state.player02Bullet_small:
			PlayerPrefs.SetInt("player02Bullet_small", PlayerPrefs.GetInt("player02Bullet_small") + 1);
			break;
			// smallPlayer01 and smallPlayer02 raise the player01Bullet_L and player01Bullet_R
			// counters.
			case state.smallPlayer01:
			PlayerPrefs.SetInt("player01Bullet_L", PlayerPrefs.GetInt("player01Bullet_L") + 1);
			break;
			case state.smallPlayer02:
			PlayerPrefs.SetInt("player01Bullet_R", PlayerPrefs.GetInt("player01Bullet_R") + 1);
			break;
			case state.speedUp:

			GameManager.AddSpeedUpTimeMax(2);
			break;
			case state.ciTie:
			
			GameManager.AddCiLiTimeMax(10);
			break;
			case state.scoreLevel:
			
			GameManager.AddScoreLevel(1);
			break;
			case state.notEnough:
			
			GameManager.getMoreSwitch = true;
			break;
			case state.superBullet:

			// This is stored as a float and grows by 10 per purchase, so 20 becomes 30.
			PlayerPrefs.SetFloat("superBulletTimeMax", PlayerPrefs.GetFloat("superBulletTimeMax") + 10);
			break;
		}
	}
}
