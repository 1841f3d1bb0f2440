/*
 * Each frame this sets the shop view of the second character from the stored player02State. At 0
 * the buy group shows and the character button's collider is off; at 1 the select info shows at
 * 0.94 scale and the buy group hides. Buying costs 18000 screws; when funds are short it raises
 * the shared warning instead. The OK button's collider stays off while that warning's state is
 * above 0.
 */
using UnityEngine;

public class Character02State : MonoBehaviour 
{
	public GameObject player02Button;
	public GameObject player02SelectInfo;
	public GameObject player02BuyGroup;
	public GameObject playerWarning;
	public GameObject OkButton;

	private WarningTransform s_playerWarning;

	void Awake()
	{
		// This overwrites any inspector value with the scene object of that name.
		playerWarning = GameObject.Find("PlayerWarning");
		s_playerWarning = playerWarning.GetComponent<WarningTransform>();
	}

	void Start () 
	{
	
	}
	
	void Update () 
	{
		if (PlayerPrefs.GetInt("player02State") == 0)
		{
			player02Button.GetComponent<Collider>().enabled = false;
			player02SelectInfo.transform.localScale = Vector3.zero;
			player02BuyGroup.SetActive(true);
		}

		if (PlayerPrefs.GetInt("player02State") == 1)
		{
			player02Button.GetComponent<Collider>().enabled = true;
			player02SelectInfo.transform.localScale = new Vector3(0.94f, 0.94f, 0.94f);
			player02BuyGroup.SetActive(false);
		}

		if (s_playerWarning.state > 0)
		{
			OkButton.GetComponent<Collider>().enabled = false;
		}
		else
		{
			OkButton.GetComponent<Collider>().enabled = true;
		}
	}

	void OnBuyButtonClick()
	{
		if (PlayerPrefs.GetInt("screw") >= 18000)
		{
			PlayerPrefs.SetInt("player02State", 1);
			GameManager.SubScrewCount(18000);
		}
		else
		{
			s_playerWarning.state = 1;
		}

	}
}
