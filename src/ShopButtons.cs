/*
 * This coordinates the item and battery tabs. Each tab handler sets the chosen tab to 1 and the
 * other to 0, and Update copies the item tab's state into state for Group to follow. Start selects
 * the item tab. The back button lowers the Shop panel and hides the BlackGround01 overlay.
 */
using UnityEngine;

public class ShopButtons : MonoBehaviour 
{
	public GameObject itemButton;
	public GameObject batteryButton;
	private ShopButtonSwitch s_itemButton;
	private ShopButtonSwitch s_batteryButton;
	public int state;
	private GameObject blackGround;
	private ItemScale s_blackGround;

	public GameObject shop;
	private Shop s_shop;

	void Awake()
	{
		s_itemButton = itemButton.GetComponent<ShopButtonSwitch>();
		s_batteryButton = batteryButton.GetComponent<ShopButtonSwitch>();
		blackGround = GameObject.Find("BlackGround01");
		s_blackGround = blackGround.GetComponent<ItemScale>();
		s_shop = shop.GetComponent<Shop>();
	}

	void Start () 
	{
		s_itemButton.state = 1;
	}
	
	void Update (){
		state = s_itemButton.state;
	}

	void OnItemButtonClick()
	{
		s_itemButton.state = 1;
		s_batteryButton.state = 0;
	}

	void OnBatteryButtonClick()
	{
		s_batteryButton.state = 1;
		s_itemButton.state = 0;
	}

	void OnBackButtonClick()
	{
		s_shop.state = 0;
		s_blackGround.state = 0;
	}
}
