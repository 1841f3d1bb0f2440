/*
 * Loads the saved level of each of 25 buildings from PlayerPrefs, shows the matching building
 * pieces and unlocks pages marked open. Start parses the JSON cost table in buildData into
 * CostCoinDia, one entry per building in array order. It then fills each cost label and swaps the
 * upgrade button for Duigou when a building reaches its MaxLevel entry. BuildPart and BuildingUP
 * hold five objects per building, starting at index building * 5.
 */
using Boo.Lang;
using LitJson;
using System;
using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// Costs for one building, one per level from 0 to 4.
/// </summary>
public class Buildlevelcost
{
	public int lv0
	{
		get;
		set;
	}
	public int lv1
	{
		get;
		set;
	}
	public int lv2
	{
		get;
		set;
	}
	public int lv3
	{
		get;
		set;
	}
	public int lv4
	{
		get;
		set;
	}
	public override string ToString()
	{
		return string.Format("Buildlevelcost:lv0:{0},lv1={1},lv2={2},lv3={3},lv4={4}", this.lv0, this.lv1, this.lv2, this.lv3, this.lv4);
	}
}
public class Data : MonoBehaviour {
	public static Data instance;
	public GameObject[] MovePageBg;
	public GameObject Up;
	public GameObject Down;
	public GameObject Center;
	public Text[] CostTxt;
	public int[,] InitialLevel = new int[,]
	{
		{
			0,
			0,
			0
		},
		{
			3,
			1,
			2
		},
		{
			5,
			8,
			4
		},
		{
			8,
			10,
			6
		},
		{
			12,
			12,
			12
		}
	};
	public int[,] MaxLevels = new int[,]
	{
		{
			5,
			4,
			3
		},
		{
			8,
			5,
			7
		},
		{
			10,
			12,
			8
		},
		{
			12,
			12,
			10
		},
		{
			15,
			15,
			15
		}
	};
	public int[] Levels = new int[25];
	public bool[] levelIsmax = new bool[25];
	private string _filePath;
	private string levelData;
	public List<Buildlevelcost> CostCoinDia = new List<Buildlevelcost>();
	/// <summary>
	/// Upgrade cap per building, compared with Levels in Start.
	/// </summary>
	private int[] MaxLevel = new int[]
	{
		2,
		2,
		2,
		3,
		3,
		5,
		5,
		5,
		5,
		5,
		5,
		5,
		5,
		5,
		5,
		5,
		5,
		5,
		5,
		5,
		5,
		5,
		5,
		5,
		5
	};
	public TextAsset buildData;
	public GameObject[] BuildPart;
	public GameObject[] BuildingUP;
	public GameObject[] UpBtn;
	public GameObject[] Duigou;
	private void Awake()
	{
		Debug.Log(this.buildData.text);
		Data.instance = this;
		DontDestroyOnLoad(this);
		for (int i = 0; i < 25; i++)
		{
			string key = "Levels" + i.ToString();
			this.Levels[i] = PlayerPrefs.GetInt(key);
		}
		this.InitInfo();
	}
	private void InitInfo()
	{
		for (int i = 0; i < 25; i++)
		{
			if (this.Levels[i] > 0)
			{
				// Example: building 3 at level 2 shows BuildingUP[16] and BuildPart[15] and [16];
				// level 0 shows nothing.
				this.BuildingUP[i * 5 + this.Levels[i] - 1].transform.localScale = Vector3.one;
				this.BuildingUP[i * 5 + this.Levels[i] - 1].gameObject.SetActive(true);
			}
			for (int j = 0; j < this.Levels[i]; j++)
			{
				this.BuildPart[i * 5 + j].gameObject.SetActive(true);
			}
		}
		for (int k = 0; k < 4; k++)
		{
			string key = "PageIsOpen" + (k + 1).ToString();
			// Pages 1 to 4 are checked, page 0 is not; MainPanel.instance must already be set when
			// Awake runs.
			if (PlayerPrefs.GetInt(key) == 1)
			{
				MainPanel.instance.IsPageOpen[k + 1] = true;
				this.MovePageBg[k + 1].gameObject.SetActive(false);
			}
		}
	}
	private void Start()
	{
		this.Discount(this.buildData.text);
		for (int i = 0; i < 25; i++)
		{
			switch (this.Levels[i])
			{
			case 0:
				// Labels show the absolute value of the cost for the current level; a level of 5
				// or more leaves the label unchanged.
				this.CostTxt[i].text = Mathf.Abs(this.CostCoinDia[i].lv0).ToString();
				break;
			case 1:
				this.CostTxt[i].text = Mathf.Abs(this.CostCoinDia[i].lv1).ToString();
				break;
			case 2:
				this.CostTxt[i].text = Mathf.Abs(this.CostCoinDia[i].lv2).ToString();
				break;
			case 3:
				this.CostTxt[i].text = Mathf.Abs(this.CostCoinDia[i].lv3).ToString();
				break;
			case 4:
				this.CostTxt[i].text = Mathf.Abs(this.CostCoinDia[i].lv4).ToString();
				break;
			}
			if (this.Levels[i] == this.MaxLevel[i])
			{
				this.Duigou[i].SetActive(true);
				this.UpBtn[i].SetActive(false);
			}
			else
			{
				this.Duigou[i].SetActive(false);
				this.UpBtn[i].SetActive(true);
			}
		}
	}
	private void Update()
	{
	}
	/// <summary>
	/// Expects a JSON array with at least 25 objects for Start; int.Parse throws on a non-numeric
	/// value.
	/// </summary>
	private void Discount(string data)
	{
		JsonData buildings = JsonMapper.ToObject(data);
		foreach (JsonData building in buildings)
		{
			Buildlevelcost buildlevelcost = new Buildlevelcost();
			// JSON keys lv1 to lv5 fill fields lv0 to lv4, one step lower.
			buildlevelcost.lv0 = int.Parse(building["lv1"].ToString());
			buildlevelcost.lv1 = int.Parse(building["lv2"].ToString());
			buildlevelcost.lv2 = int.Parse(building["lv3"].ToString());
			buildlevelcost.lv3 = int.Parse(building["lv4"].ToString());
			buildlevelcost.lv4 = int.Parse(building["lv5"].ToString());
			this.CostCoinDia.Add(buildlevelcost);
		}
	}
}
