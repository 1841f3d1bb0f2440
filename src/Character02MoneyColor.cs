/*
 * Each frame this label shows targerMoney, in white when the stored screw count covers it and in
 * red otherwise.
 */
using UnityEngine;

public class Character02MoneyColor : MonoBehaviour 
{
	public int targerMoney;
	private UILabel uiLabel;

	void Awake()
	{
		uiLabel = GetComponent<UILabel>();
	}

	void Start()
	{
	
	}

	void Update () 
	{
		if (PlayerPrefs.GetInt("screw") >= targerMoney)
		{
			uiLabel.color = Color.white;
		}
		else
		{
			uiLabel.color = Color.red;
		}

		uiLabel.text = targerMoney.ToString();
	}
}
