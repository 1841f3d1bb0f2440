/*
 * Each frame this styles one day card from state. State 1 shows the Colored icon, the UI04
 * background and full opacity. State 0 shows the Black icon, the UI05 background, and the battery
 * and count at half opacity. Other values keep the last look; EveryDayTest sets the current day's
 * card to 1.
 */
using UnityEngine;

public class EveryDaySpriteSwitch : MonoBehaviour 
{
	public int state;
	public GameObject backGround;
	public GameObject icon;
	public GameObject battery;
	private UISprite s_backGround;
	private UISprite s_icon;
	private UISprite s_battery;
	private UILabel s_count;
	public string Colored;
	public string Black;

	void Awake()
	{
		s_backGround = backGround.GetComponent<UISprite>();
		s_icon = icon.GetComponent<UISprite>();
		s_battery = battery.GetComponent<UISprite>();
		s_count = GetComponentInChildren<UILabel>();
	}

	void Start () 
	{
	
	}
	
	void Update () 
	{
		switch (state)
		{
			case 0:
			s_backGround.spriteName = "UI05";
			s_icon.spriteName = Black;
			s_battery.alpha = 0.5f;
			s_count.alpha = 0.5f;
			break;
			case 1:
			s_backGround.spriteName = "UI04";
			s_icon.spriteName = Colored;
			s_battery.alpha = 1f;
			s_count.alpha = 1f;
			break;
		}
	}
}
