/*
 * Drives the home screen: it shows coin and diamond balances kept in PlayerPrefs, slides between
 * five building pages, spends currency to raise the building levels held in Data.instance, and
 * runs three box countdowns. Awake rebuilds all box and clock state by comparing stored timestamps
 * with the current time, and Start then fills the balance labels and loads the promotion icon if
 * the promotion callback has already set data. Each countdown is a coroutine that subtracts one
 * second from three Text labels and starts a fresh copy of itself for the next tick. A level-up
 * runs LevelUpClick, SetBuildingActive and ChuiziAnim in that order, and the animation's
 * completion calls SetConstruct and clears IsConstructing.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System;
using GMGSDK;
using UnityEngine.UI;
using DG.Tweening;
using Spine.Unity;
using Spine;
public class MainPanel : MonoBehaviour {

	/// <summary>
	/// Set in Awake; other scripts reach this panel through it.
	/// </summary>
	public static  MainPanel instance;
	public GameObject MovePage;
	/// <summary>
	/// Indexed by index_MovePage, so it needs one entry for each of the five pages.
	/// </summary>
	public GameObject[] UpgradePanel;
	public GameObject UPGrade_up;
	public GameObject Btnleft;
	public GameObject Btnright;
	public GameObject BtnUpgradeUPClose;
	public GameObject BtnFreeDia;
	/// <summary>
	/// One flag per page; only page 0 starts open, and SetBuildingActive sets pages 1 to 4 once
	/// their buildings reach the required levels. LeftClick and RightClick read it to choose the
	/// tween direction for the target page.
	/// </summary>
	public bool[] IsPageOpen=new bool[]{true,false,false,false,false};
	/// <summary>
	/// Current page, kept between 0 and 4 by LeftClick and RightClick; StartGame stores it plus one
	/// in CurrentRoles.
	/// </summary>
	private int index_MovePage=0;
	public Text DiamongCount;
	public Text CoinCount;
	public SkeletonAnimation Chuizi;
	public GameObject BoxOpen;
	public GameObject BoxWait1;
	public GameObject BoxWait2;
	public GameObject BoxWait3;
	public GameObject BoxDownP;
	public GameObject Uppart;
	public GameObject CenterPart;
	public GameObject DownPart;
	//push Panel
	public GameObject Gantanhao;
	public Image PushIcon;
	private GameShowData data;
	//push End
	private bool isHomeConstruct;
	public GameObject LikeBtnl;
	/// <summary>
	/// True while the 0.5 s page slide runs; page clicks are ignored until its OnComplete clears
	/// it.
	/// </summary>
	private bool isMove;
	public GameObject SetP;
	public GameObject ShopP;
	public GameObject BoxP;
	public GameObject CHUIZI;
	/// <summary>
	/// Set by ChuiziAnim and cleared when the build animation completes; LevelUpClick returns early
	/// while it is true.
	/// </summary>
	private bool IsConstructing;
	//BoxPanel
	public Text Lefthour;
	public Text LeftMinutes;
	public Text Leftseconds;
	public Text Righthour;
	public Text RightMinutes;
	public Text Rightseconds;
	public GameObject BtnLeftOpen;
	public GameObject BtnRightOpen;
	public GameObject LeftClock;
	public GameObject RightClock;
	public Text UPhour;
	public Text UpMinitus;
	public Text Upseconds;
	public Button BtnOpenBox;
	public Button BtnOpenimmediatly;
	public Button BtnFreeOpen;
	public GameObject Dianju;
	public GameObject Upclock;
	public GameObject CantOpenTips;
	/// <summary>
	/// True while a DelTimes1 chain is running, so ClickOpen does not start a second chain that
	/// would tick the same labels twice per second.
	/// </summary>
	private bool IsDaojishi;
	//BoxPanel  end
	private int upclockHours=3;

	//LuckyPanel
	public GameObject LuckyP;
	public GameObject RoleUpP;
	private bool isfirstin=true;
	/// <summary>
	/// Stays -1 until StartGame sets it to the page index plus one, giving 1 to 5.
	/// </summary>
	public int CurrentRoles=-1;
	/// <summary>
	/// Highest level for each of the 25 buildings. Buildings 0-2 stop at 2, 3-4 at 3 and the rest
	/// at 5, the same values the LevelUpClick switches and the page unlock checks in
	/// SetBuildingActive test for.
	/// </summary>
	private int[] MaxLevel=new int[]{2,2,2,3,3,5,5,5,5,5,5,5,5,5,5,5,5,5,5,5,5,5,5,5,5};

	void OnEnable()
	{
		// The three sections replay their entry tweens each time the panel is enabled, not only
		// the first time.
		Uppart.GetComponent<DOTweenAnimation> ().DORestart (false);
		DownPart.GetComponent<DOTweenAnimation> ().DORestart (false);
		CenterPart.GetComponent<DOTweenAnimation> ().DORestart (false);
		// The ad request waits 0.1 s through waitPlayAds instead of running inside OnEnable.
		StartCoroutine (waitPlayAds());
	}
	IEnumerator waitPlayAds()
	{
		yield return new WaitForSeconds (0.1f);
		ADmanager.instance.PlayADVodio (3);
	}
	public void TestDeleAll()
	{
		PlayerPrefs.DeleteAll ();
	}
   /// <summary>
   /// Downloads data.icon and turns the whole texture into a sprite with a centred pivot. The icon
   /// is activated only when the download finishes with no error; on error it is left as it was.
   /// </summary>
   IEnumerator getImage() {        
        Debug.LogError("enterWWW");
        WWW url = new WWW(data.icon);
        yield return url;
        if (url.isDone && url.error == null)
        {
			PushIcon.gameObject.SetActive(true);
            UnityEngine.Debug.Log("Before WWW Sprite");
            PushIcon.sprite= Sprite.Create(url.texture,new Rect(0, 0, url.texture.width, url.texture.height),new Vector2(0.5f,0.5f));
            UnityEngine.Debug.Log("After WWW Sprite");
        }
        else
            UnityEngine.Debug.LogError("www is error");
    }
    public void bactTomenu()
	{
		FirstPanel.Instance.SetThisActive (true);
	}
	/// <summary>
	/// Passes 102, the same id used for the promotion request in Awake, to the click callback of
	/// the chosen entry; data must be set by then.
	/// </summary>
	public void ClickPush()
	{
        UnityEngine.Debug.Log("Click Push Button");
		data.clickEvt.Invoke(102);
    }
	/// <summary>
	/// Loads the icon only if the promotion callback has already filled data by this point;
	/// otherwise the icon is hidden.
	/// </summary>
	void Start () {
        if (data != null)
        {
            StartCoroutine(getImage());
        }
        else
        {
			PushIcon.gameObject.SetActive(false);
            Debug.Log("data is null");
        }
		DiamongCount.text = PlayerPrefs.GetInt ("DiamondAccount").ToString ();
		CoinCount.text = PlayerPrefs.GetInt ("CoinAccount").ToString ();
	}
	void Awake()
	{
        // The callback picks one entry at random. Random.Range with int bounds excludes the upper
        // bound, so the index runs from 0 to Count - 1, and a null or empty list leaves data null.
        GMGSDK.GMGSDK.GetGamePromotionData(false, 102, delegate (List<GameShowData> datas) {
            if (datas == null || datas.Count == 0)
            {
                return;
            }
            data = datas[UnityEngine.Random.Range(0, datas.Count)];
            UnityEngine.Debug.Log("Data is " + data);
            return;
        });
        // GetInt returns 0 for a missing key, so on the very first launch the player is given one
        // box and the flag is saved so this runs once.
        if(PlayerPrefs.GetInt("firstfirst")==0)
		{
			
			PlayerPrefs.SetInt ("BoxCount", 1);
			PlayerPrefs.SetInt ("firstfirst", 1);
		}
		// Restores normal speed whatever value timeScale had on entry.
		Time.timeScale=1;
		instance = this;
		// beforeTime is written by ClickOpen; GetString returns an empty string when the key is
		// missing, so this branch runs only after a box open has been started at least once.
		if(PlayerPrefs.GetString ("beforeTime") != string.Empty)
		{
			WaitBoxActive ();
			if (PlayerPrefs.GetInt ("OpenClick") == 1) {
				// Both times go through ConvertDateTimeInt, so endOne is seconds elapsed. Example:
				// started one hour ago gives endOne 3600, time 10800, s 7200, shown as 02:00:00.
				double ini = ConvertDateTimeInt(Convert.ToDateTime(PlayerPrefs.GetString ("beforeTime")));
				double endOne = ConvertDateTimeInt(System.DateTime.Now) - ini;
				int time = upclockHours * 60 * 60;
				if(time >endOne)
				{
					int s = time - (int)endOne;
					// Splits remaining seconds into labels. Example: s = 7384 gives 7384 / 3600 =
					// 2 hours, 7384 % 3600 = 184, 184 / 60 = 3 minutes, 184 % 60 = 4 seconds,
					// shown 02:03:04.
					UPhour.text = string.Format ("{0:D2}", s / (3600));
					UpMinitus.text = string.Format ("{0:D2}", s % (3600) / 60);
					Upseconds.text = string.Format ("{0:D2}", s % 60);
					StartCoroutine (DelTimes1 (UPhour, UpMinitus, Upseconds, 1f));
					Upclock.SetActive (true);
					BtnFreeOpen.gameObject.SetActive (true);
					BtnOpenBox.gameObject.SetActive (false);
					BtnOpenimmediatly.gameObject.SetActive (false);
				}
				else
				{
					// The wait is over, so the clock is hidden and only the open-immediately
					// button is left.
					PlayerPrefs.SetInt ("isTimeover", 1);
					Upclock.SetActive (false);
					BtnFreeOpen.gameObject.SetActive (false);
					BtnOpenBox.gameObject.SetActive (false);
					BtnOpenimmediatly.gameObject.SetActive (true);
				}
			} else if (PlayerPrefs.GetInt ("FreeClick") == 1) {
				if(PlayerPrefs.GetInt ("BoxCount") < 1)
				{
					BtnOpenBox.gameObject.SetActive (false);
				} else 
				{
					BtnOpenBox.gameObject.SetActive (true);
				}
				BtnFreeOpen.gameObject.SetActive (false);
				BtnOpenimmediatly.gameObject.SetActive (false);
			} else if (PlayerPrefs.GetInt ("ImmediateClick") == 1) {
				if(PlayerPrefs.GetInt ("BoxCount") < 1)
				{
					BtnOpenBox.gameObject.SetActive (false);
				} else 
				{
					BtnOpenBox.gameObject.SetActive (true);
				}
				BtnFreeOpen.gameObject.SetActive (false);
				BtnOpenimmediatly.gameObject.SetActive (false);
			}
		} else {
			Upclock.SetActive (false);
		if (PlayerPrefs.GetInt ("BoxCount") == 0) {
			BoxOpen.SetActive (false);
			BoxWait1.SetActive (false);
			BoxWait2.SetActive (false);
			BoxWait3.SetActive (false);
			BtnFreeOpen.gameObject.SetActive (false);
			BtnOpenBox.gameObject.SetActive (false);
			BtnOpenimmediatly.gameObject.SetActive (false);
		} else if (PlayerPrefs.GetInt ("BoxCount") == 1) {
			BoxOpen.SetActive (true);
			BoxWait1.SetActive (false);
			BoxWait2.SetActive (false);
			BoxWait3.SetActive (false);
			BtnFreeOpen.gameObject.SetActive (false);
			BtnOpenBox.gameObject.SetActive (true);
			BtnOpenimmediatly.gameObject.SetActive (false);
		} else if (PlayerPrefs.GetInt ("BoxCount") == 2) {
			BoxOpen.SetActive (true);
			BoxWait1.SetActive (true);
			BoxWait2.SetActive (false);
			BoxWait3.SetActive (false);
			BtnFreeOpen.gameObject.SetActive (false);
			BtnOpenBox.gameObject.SetActive (true);
			BtnOpenimmediatly.gameObject.SetActive (false);
		} else if (PlayerPrefs.GetInt ("BoxCount") == 3) {
			BoxOpen.SetActive (true);
			BoxWait1.SetActive (true);
			BoxWait2.SetActive (true);
			BoxWait3.SetActive (false);
			BtnFreeOpen.gameObject.SetActive (false);
			BtnOpenBox.gameObject.SetActive (true);
			BtnOpenimmediatly.gameObject.SetActive (false);
		} else if (PlayerPrefs.GetInt ("BoxCount") == 4) {
			BoxOpen.SetActive (true);
			BoxWait1.SetActive (true);
			BoxWait2.SetActive (true);
			BoxWait3.SetActive (true);
			BtnFreeOpen.gameObject.SetActive (false);
			BtnOpenBox.gameObject.SetActive (true);
			BtnOpenimmediatly.gameObject.SetActive (false);
		}
		}

		// Left clock runs 21600 s, six hours. Example: started two hours ago gives endOne 7200, s
		// 14400, shown 04:00:00.
		if (PlayerPrefs.GetString ("openingGameLeft") != string.Empty) {
			double ini = ConvertDateTimeInt(Convert.ToDateTime(PlayerPrefs.GetString ("openingGameLeft")));
			double endOne = ConvertDateTimeInt(System.DateTime.Now) - ini;
			if(endOne < 21600)
			{
				int s = 21600 - (int)endOne;
				Lefthour.text = string.Format ("{0:D2}", s / (3600));
				LeftMinutes.text = string.Format ("{0:D2}", s % (3600) / 60);
				Leftseconds.text = string.Format ("{0:D2}", s % 60);
				StartCoroutine (DelTimes2 (Lefthour, LeftMinutes, Leftseconds, 1f));
				LeftClock.SetActive (true);
				BtnLeftOpen.gameObject.SetActive (false);
			} else {
				LeftClock.SetActive (false);
				BtnLeftOpen.gameObject.SetActive (true);
			}
		} else {
			// No start time yet, so now is saved and a full count from 05:59:59 begins. The time
			// is stored as text in the current culture's format and read back with
			// Convert.ToDateTime.
			PlayerPrefs.SetString ("openingGameLeft", System.DateTime.Now.ToString ());
			LeftTime ();
		}
		// Right clock runs 86400 s, 24 hours, with the same logic as the left clock.
		if (PlayerPrefs.GetString ("openingGameRight") != string.Empty) {
			double ini1 = ConvertDateTimeInt(Convert.ToDateTime(PlayerPrefs.GetString ("openingGameRight")));
			double endOne1 = ConvertDateTimeInt(System.DateTime.Now) - ini1;
			if(endOne1 < 86400)
			{
				int s = 86400 - (int)endOne1;
				Righthour.text = string.Format ("{0:D2}", s / (3600));
				RightMinutes.text = string.Format ("{0:D2}", s % (3600) / 60);
				Rightseconds.text = string.Format ("{0:D2}", s % 60);
				StartCoroutine (DelTimes3 (Righthour, RightMinutes, Rightseconds, 1f));
				RightClock.SetActive (true);
				BtnRightOpen.gameObject.SetActive (false);
			} else {
				BtnRightOpen.gameObject.SetActive (true);
				RightClock.SetActive (false);
			}
		} else {
			PlayerPrefs.SetString ("openingGameRight", System.DateTime.Now.ToString ());
			RightTimes ();
		}
	}


	/// <summary>
	/// Re-reads both balances from PlayerPrefs so the labels match the saved values.
	/// </summary>
	public void SetCoinDian()
	{
		DiamongCount.text = PlayerPrefs.GetInt ("DiamondAccount").ToString ();
		CoinCount.text = PlayerPrefs.GetInt ("CoinAccount").ToString ();
	}
	public void OnDestroy()
	{
		
	}
	/// <summary>
	/// CurrentRoles is set before the scene "Level" is loaded, carrying the chosen page as a number
	/// from 1 to 5.
	/// </summary>
	public void StartGame()
	{
		Musicmanager.instance.PlaySound (0);
		Musicmanager.instance.PlaySound (0);
		CurrentRoles=index_MovePage+1;
		Application.LoadLevel ("Level");
        Debug.Log("Pages="+index_MovePage);
	}
	// Update is called once per frame
	void Update () {
		
	}
	/// <summary>
	/// Spends one box: BoxCount drops by one and the three flags are set so the next Awake takes
	/// the ImmediateClick branch. Hiding Upclock also ends any running DelTimes1 chain on its next
	/// tick.
	/// </summary>
	public void ClickOpenImmediate(int index)
	{
		Musicmanager.instance.PlaySound (0);
		Musicmanager.instance.PlaySound (0);
		Dianju.SetActive (false);
		Upclock.SetActive (false);
		BtnOpenBox.gameObject.SetActive (true);
		BtnFreeOpen.gameObject.SetActive (false);
		BtnOpenimmediatly.gameObject.SetActive (false);
		PlayerPrefs.SetInt ("BoxCount", PlayerPrefs.GetInt ("BoxCount") - 1);
		PlayerPrefs.SetInt ("OpenClick", 0);
		PlayerPrefs.SetInt ("FreeClick", 0);
		PlayerPrefs.SetInt ("ImmediateClick", 1);
		WaitBoxActive();
		BoxDownP.GetComponent<BoxDownPanel>().InitInfoma(0);
	}
	/// <summary>
	/// Only starts ad -2 and plays a sound; the box state is changed in FreeopenboxSucc, not here.
	/// </summary>
	public void ClickFreeOpenBox(int index)
	{
		Musicmanager.instance.PlaySound (0);
		ADmanager.instance.PlayADVodio (-2);
	}
	public void ClickFreeDiamond()
	{
		Musicmanager.instance.PlaySound(0);
		ADmanager.instance.PlayADVodio (-1);
	}
	/// <summary>
	/// Same steps as ClickOpenImmediate, except FreeClick is the flag set, so the next Awake takes
	/// the FreeClick branch.
	/// </summary>
	public void FreeopenboxSucc()
	{
		Upclock.SetActive (false);
		Dianju.SetActive (false);
		BtnOpenBox.gameObject.SetActive (true);
		BtnFreeOpen.gameObject.SetActive (false);
		BtnOpenimmediatly.gameObject.SetActive (false);
		PlayerPrefs.SetInt ("BoxCount", PlayerPrefs.GetInt ("BoxCount") - 1);
		PlayerPrefs.SetInt ("OpenClick", 0);
		PlayerPrefs.SetInt ("FreeClick", 1);
		PlayerPrefs.SetInt ("ImmediateClick", 0);
		WaitBoxActive();
		BoxDownP.GetComponent<BoxDownPanel>().InitInfoma(0);
	}
	/// <summary>
	/// Shows one, two, three or four stacked box images for BoxCount 1 to 4. Only a count of 0
	/// touches a button, hiding the open button; values above 4 change nothing.
	/// </summary>
	public void WaitBoxActive()
	{
		if (PlayerPrefs.GetInt ("BoxCount") == 0) {
			BoxOpen.SetActive (false);
			BoxWait1.SetActive (false);
			BoxWait2.SetActive (false);
			BoxWait3.SetActive (false);
			BtnOpenBox.gameObject.SetActive (false);
		} else if (PlayerPrefs.GetInt ("BoxCount") == 1) {
			BoxOpen.SetActive (true);
			BoxWait1.SetActive (false);
			BoxWait2.SetActive (false);
			BoxWait3.SetActive (false);
		} else if (PlayerPrefs.GetInt ("BoxCount") == 2) {
			BoxOpen.SetActive (true);
			BoxWait1.SetActive (true);
			BoxWait2.SetActive (false);
			BoxWait3.SetActive (false);
		} else if (PlayerPrefs.GetInt ("BoxCount") == 3) {
			BoxOpen.SetActive (true);
			BoxWait1.SetActive (true);
			BoxWait2.SetActive (true);
			BoxWait3.SetActive (false);
		} else if (PlayerPrefs.GetInt ("BoxCount") == 4) {
			BoxOpen.SetActive (true);
			BoxWait1.SetActive (true);
			BoxWait2.SetActive (true);
			BoxWait3.SetActive (true);
		}
	}
	/// <summary>
	/// Seconds from 1970-01-01 taken as local time to the given time. Callers only subtract two
	/// results, so the shared base cancels out; a time one hour after another yields 3600 more.
	/// </summary>
	public static double ConvertDateTimeInt(System.DateTime time)
	{
		double intResult = 0;
		System.DateTime startTime = TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1));
		intResult = (time - startTime).TotalSeconds;
		return intResult;
	}
	/// <summary>
	/// The index is lowered before the IsPageOpen check, so the check is for the page being moved
	/// to; an open target plays the Up, Down and Center tweens forward. MovePage then slides 800
	/// units right in 0.5 s.
	/// </summary>
	public void LeftClick()
	{
		Musicmanager.instance.PlaySound (0);
		Debug.Log ("Left Click");
		if (index_MovePage > 0 && !isMove) {
			index_MovePage--;
			if(IsPageOpen[index_MovePage])
			{
				Data.instance.Up.GetComponent<DOTweenAnimation> ().DOPlayForward ();
				Data.instance.Down.GetComponent<DOTweenAnimation> ().DOPlayForward ();
				Data.instance.Center.GetComponent<DOTweenAnimation> ().DOPlayForward ();
			}
			isMove = true;
			MovePage.transform.DOLocalMoveX (MovePage.transform.localPosition.x + 800, 0.5f).OnComplete (delegate() {
				isMove = false;
			});
		}

	}
	/// <summary>
	/// Mirror of LeftClick: a locked target page plays the three tweens backwards, and MovePage
	/// slides 800 units left.
	/// </summary>
	public void RightClick()
	{
		Musicmanager.instance.PlaySound (0);
		Debug.Log ("right CLick");
		if (index_MovePage < 4 && !isMove) {
			index_MovePage++;
			if(!IsPageOpen[index_MovePage])
			{
				Data.instance.Up.GetComponent<DOTweenAnimation> ().DOPlayBackwards ();
				Data.instance.Down.GetComponent<DOTweenAnimation> ().DOPlayBackwards ();
				Data.instance.Center.GetComponent<DOTweenAnimation> ().DOPlayBackwards ();
			}
			isMove = true;
			MovePage.transform.DOLocalMoveX (MovePage.transform.localPosition.x - 800, 0.5f).OnComplete (delegate() {
				isMove = false;
			});
		}
	}
	public void SettingClick()
	{
		ADmanager.instance.PlayADVodio (2);
		Musicmanager.instance.PlaySound (0);
		SetP.GetComponent<DOTweenAnimation> ().DORestart ();
	}
	public void ShopClick()
	{
		Musicmanager.instance.PlaySound (0);
		ShopP.SetActive(true);

	}
    /// <summary>
    /// Removes the TweenPosition component from MovePage, looked up by its type name.
    /// </summary>
    public void FinishDT(UITweener tween)
    {
        Destroy(MovePage.transform.GetComponent("TweenPosition"));
    }
	/// <summary>
	/// Opens the upgrade panel for the current page and moves BtnFreeDia to x 460;
	/// ConstructCloseClick moves the panels off screen and BtnFreeDia back to x 296.
	/// </summary>
	public void BtnConstractClick()
	{
		ADmanager.instance.PlayADVodio (4);
		DiamongCount.text = PlayerPrefs.GetInt ("DiamondAccount").ToString ();
		CoinCount.text = PlayerPrefs.GetInt ("CoinAccount").ToString ();
		Musicmanager.instance.PlaySound (0);
		isHomeConstruct = true;
		UpgradePanel [index_MovePage].GetComponent<DOTweenAnimation> ().DORestart ();
		UPGrade_up.GetComponent<DOTweenAnimation> ().DORestart ();
		Btnleft.GetComponent<DOTweenAnimation> ().DOPlayForward ();
		Btnright.GetComponent<DOTweenAnimation> ().DOPlayForward ();
		BtnFreeDia.transform.DOLocalMoveX (460, 0.5f);
	}
	public void ConstructCloseClick()
	{
		Musicmanager.instance.PlaySound (0);
		UpgradePanel[index_MovePage].transform.DOLocalMoveY(-1033,0.5f);
		UPGrade_up.transform.DOLocalMoveY (769, 0.5f);
		Btnleft.GetComponent<DOTweenAnimation> ().DOPlayBackwards ();
		Btnright.GetComponent<DOTweenAnimation> ().DOPlayBackwards ();
		BtnFreeDia.transform.DOLocalMoveX (296, 0.5f);
		isHomeConstruct = false;
	}
	/// <summary>
	/// Cost comes from CostCoinDia at the building's current level, lv0 to lv4. A positive cost is
	/// paid in coins and a negative one in diamonds; a level of 5 or more returns at once, and a
	/// cost of 0 changes nothing except the label refresh and save below.
	/// </summary>
	public void LevelUpClick(int buildNum)
	{
		Musicmanager.instance.PlaySound (0);
		//如果建造时间不为为0
		if (IsConstructing) {
			return;
		}
		int costNum = 0;
		switch (Data.instance.Levels [buildNum]) {
		case 0:
			{
				costNum = Data.instance.CostCoinDia [buildNum].lv0;
				break;
			}
		case 1:
			{
				costNum = Data.instance.CostCoinDia [buildNum].lv1;
				break;
			}
		case 2:
			{
				costNum = Data.instance.CostCoinDia [buildNum].lv2;
				break;
			}
		case 3:
			{
				costNum = Data.instance.CostCoinDia [buildNum].lv3;
				break;
			}
		case 4:
			{
				costNum = Data.instance.CostCoinDia [buildNum].lv4;
				break;
			}
		default:
			{
				return;
			}
		}
		// Coin branch: the level rises only if the balance covers the cost, and coins are deducted
		// first.
		if (costNum > 0) {
			if (PlayerPrefs.GetInt ("CoinAccount") >= costNum) {
				Debug.Log ("shegnji");
				PlayerPrefs.SetInt ("CoinAccount", PlayerPrefs.GetInt ("CoinAccount") - costNum);
				// The level is raised before the MaxLevel check, so reaching the cap sets
				// levelIsmax in the same call.
				Data.instance.Levels [buildNum] += 1;
				if (Data.instance.Levels [buildNum] == MaxLevel [buildNum]) {
					Data.instance.levelIsmax [buildNum] = true;
				}
				// SetBuildingActive uses the new level, and ChuiziAnim starts the build animation
				// for it.
				SetBuildingActive (buildNum);
				ChuiziAnim (buildNum);
				// Finds the cost of the next level. At the building's top level the upgrade button
				// is hidden, Duigou is shown, and cNum stays 0, so the cost label reads 0.
				int cNum = 0;
				if (buildNum == 0 || buildNum == 1 || buildNum == 2 || buildNum == 3) {
					if (buildNum == 0) {
						switch (Data.instance.Levels [buildNum]) {
						case 0:
							{
								cNum = Data.instance.CostCoinDia [buildNum].lv0;
								break;
							}
						case 1:
							{
								cNum = Data.instance.CostCoinDia [buildNum].lv1;
								break;
							}
						case 2:
							{
								Data.instance.UpBtn [buildNum].SetActive (false);
								Data.instance.Duigou [buildNum].SetActive (true);
								break;
							}
						}
					} else if (buildNum == 1) {
						switch (Data.instance.Levels [buildNum]) {
						case 0:
							{
								cNum = Data.instance.CostCoinDia [buildNum].lv0;
								break;
							}
						case 1:
							{
								cNum = Data.instance.CostCoinDia [buildNum].lv1;
								break;
							}
						case 2:
							{
								Data.instance.UpBtn [buildNum].SetActive (false);
								Data.instance.Duigou [buildNum].SetActive (true);
								break;
							}
						}
					} else if (buildNum == 2) {
						switch (Data.instance.Levels [buildNum]) {
						case 0:
							{
								cNum = Data.instance.CostCoinDia [buildNum].lv0;
								break;
							}
						case 1:
							{
								cNum = Data.instance.CostCoinDia [buildNum].lv1;
								break;
							}
						case 2:
							{
								Data.instance.UpBtn [buildNum].SetActive (false);
								Data.instance.Duigou [buildNum].SetActive (true);
								break;
							}
						}
					} else if (buildNum == 3) {
						switch (Data.instance.Levels [buildNum]) {
						case 0:
							{
								cNum = Data.instance.CostCoinDia [buildNum].lv0;
								break;
							}
						case 1:
							{
								cNum = Data.instance.CostCoinDia [buildNum].lv1;
								break;
							}
						case 2:
							{
								cNum = Data.instance.CostCoinDia [buildNum].lv2;
								break;
							}
						case 3:
							{
								Data.instance.UpBtn [buildNum].SetActive (false);
								Data.instance.Duigou [buildNum].SetActive (true);
								break;
							}
						}
					}
				} else {
					switch (Data.instance.Levels [buildNum]) {
					case 0:
						{
							cNum = Data.instance.CostCoinDia [buildNum].lv0;
							break;
						}
					case 1:
						{
							cNum = Data.instance.CostCoinDia [buildNum].lv1;
							break;
						}
					case 2:
						{
							cNum = Data.instance.CostCoinDia [buildNum].lv2;
							break;
						}
					case 3:
						{
							cNum = Data.instance.CostCoinDia [buildNum].lv3;
							break;
						}
					case 4:
						{
							cNum = Data.instance.CostCoinDia [buildNum].lv4;
							break;
						}
					case 5:
						{
							Data.instance.UpBtn [buildNum].SetActive (false);
							Data.instance.Duigou [buildNum].SetActive (true);
							break;
						}
					}
				}
				// Coin costs are shown as stored.
				Data.instance.CostTxt [buildNum].text =cNum.ToString ();
			} else {
				// Not enough coins: a tip is shown against the coin label and nothing is spent.
				TipPanel.instance.TipMessage(1,CoinCount,0);
			}
		} else if (costNum < 0) {
			// Diamond branch: the balance is compared with the cost's absolute value. Example:
			// cost -30 needs 30 diamonds, and adding -30 takes them off.
			if (PlayerPrefs.GetInt ("DiamondAccount") >= -1 * costNum) {
				Debug.Log ("zuanshishegnji");
				PlayerPrefs.SetInt ("DiamondAccount", PlayerPrefs.GetInt ("DiamondAccount") + costNum);
				Data.instance.Levels [buildNum] += 1;
				if (Data.instance.Levels [buildNum] == MaxLevel [buildNum]) {
					Data.instance.levelIsmax [buildNum] = true;
				}
				SetBuildingActive (buildNum);

				ChuiziAnim (buildNum);
				int cNum = 0;
				// Building 4 tops out at level 3 here; every other building reaching this branch
				// tops out at 5.
				if (buildNum == 4) {
					switch (Data.instance.Levels [buildNum]) {
					case 0:
						{
							cNum = Data.instance.CostCoinDia [buildNum].lv0;
							break;
						}
					case 1:
						{
							cNum = Data.instance.CostCoinDia [buildNum].lv1;
							break;
						}
					case 2:
						{
							cNum = Data.instance.CostCoinDia [buildNum].lv2;
							break;
						}
					case 3:
						{
							Data.instance.UpBtn [buildNum].SetActive (false);
							Data.instance.Duigou [buildNum].SetActive (true);
							break;
						}
					}
				} else {
					switch (Data.instance.Levels [buildNum]) {
					case 0:
						{
							cNum = Data.instance.CostCoinDia [buildNum].lv0;
							break;
						}
					case 1:
						{
							cNum = Data.instance.CostCoinDia [buildNum].lv1;
							break;
						}
					case 2:
						{
							cNum = Data.instance.CostCoinDia [buildNum].lv2;
							break;
						}
					case 3:
						{
							cNum = Data.instance.CostCoinDia [buildNum].lv3;
							break;
						}
					case 4:
						{
							cNum = Data.instance.CostCoinDia [buildNum].lv4;
							break;
						}
					case 5:
						{
							Data.instance.UpBtn [buildNum].SetActive (false);
							Data.instance.Duigou [buildNum].SetActive (true);
							break;
						}
					}
				}
				// Diamond costs are stored negative and shown as a positive number.
				Data.instance.CostTxt [buildNum].text = (-1 * cNum).ToString ();
			} else {
				TipPanel.instance.TipMessage(1,DiamongCount,1);
			}
		}
		DiamongCount.text = PlayerPrefs.GetInt ("DiamondAccount").ToString ();
		CoinCount.text = PlayerPrefs.GetInt ("CoinAccount").ToString ();
		// All 25 levels are written to Levels0 to Levels24 on every call, even when nothing
		// changed.
		for (int i = 0; i < 25; i++) {
			string key = "Levels" + i.ToString ();
			PlayerPrefs.SetInt (key, Data.instance.Levels [i]);
		}
	}
	/// <summary>
	/// BuildPart holds five slots per building, so the slot is buildNumber * 5 + level - 1;
	/// building 2 at level 1 uses slot 10. The four page unlock conditions are then each checked on
	/// every call.
	/// </summary>
	public void SetBuildingActive(int buildNumber)
	{
		Data.instance.BuildPart [buildNumber * 5 + Data.instance.Levels [buildNumber] - 1].SetActive (true);
		for (int j = 0; j < 4; j++) {
			if( j == 0)
			{
				// Page 1 opens when buildings 0-2 are at 2 and buildings 3-4 at 3, their caps in
				// MaxLevel; the flag is saved as PageIsOpen1.
				if (Data.instance.Levels [0] == 2 &&
				   Data.instance.Levels [1] == 2 &&
				   Data.instance.Levels [2] == 2 &&
				   Data.instance.Levels [3] == 3 &&
				   Data.instance.Levels [4] == 3) {
					IsPageOpen [1] = true;
					Data.instance.MovePageBg [1].SetActive (false);
					PlayerPrefs.SetInt ("PageIsOpen1", 1);
				}

			}
			else if(j == 1)
			{
				// Pages 2, 3 and 4 each open when the next block of five buildings all reach level
				// 5.
				if (Data.instance.Levels [5] == 5 &&
				    Data.instance.Levels [6] == 5 &&
				    Data.instance.Levels [7] == 5 &&
				    Data.instance.Levels [8] == 5 &&
				    Data.instance.Levels [9] == 5) {
					IsPageOpen [2] = true;
					Data.instance.MovePageBg [2].SetActive (false);
					PlayerPrefs.SetInt ("PageIsOpen2", 1);
				}
			}
			else if(j == 2)
			{
				if (Data.instance.Levels [10] == 5 &&
				Data.instance.Levels [11] == 5 &&
				Data.instance.Levels [12] ==5 &&
				Data.instance.Levels [13] == 5 &&
				Data.instance.Levels [14] == 5) {
					IsPageOpen [3] = true;
					Data.instance.MovePageBg [3].SetActive (false);
					PlayerPrefs.SetInt ("PageIsOpen3", 1);
				}
			}
			else if(j == 3)
			{
				if (Data.instance.Levels [15] == 5 &&
					Data.instance.Levels [16] == 5 &&
					Data.instance.Levels [17] == 5 &&
					Data.instance.Levels [18] == 5 &&
					Data.instance.Levels [19] == 5) {
					IsPageOpen [4] = true;
					Data.instance.MovePageBg [4].SetActive (false);
					PlayerPrefs.SetInt ("PageIsOpen4", 1);
				}
			}
		}
	}
	public void BoxClick()
	{
		Musicmanager.instance.PlaySound (0);
		BoxP.SetActive (true);
	}
    public void SetConstruct(int BuildNum)
    {
        // At level 1 there is no earlier stage to hide.
        if(Data.instance.Levels[BuildNum]>1)
        {
            Data.instance.BuildingUP[BuildNum * 5 + Data.instance.Levels[BuildNum] - 2].SetActive(false);
        }
        // Same b*5 + level - 1 slot layout as BuildPart; the level below (offset - 2) is hidden
        // first so only the current stage shows. It starts at scale zero, is made active and
        // grows to full size.
        Transform stage = Data.instance.BuildingUP[BuildNum *5 + Data.instance.Levels[BuildNum] - 1].transform;
        stage.localScale = Vector3.zero;
        stage.gameObject.SetActive(true);
        stage.DOScale(Vector3.one, 0.5f);
    }
	/// <summary>
	/// Money and level are already committed when this runs; only the stage reveal waits for the
	/// animation. CHUIZI is moved under the new stage's parent at its local position, and the
	/// JianZao animation is queued once on track 1.
	/// </summary>
	private void ChuiziAnim(int BuildNum)
	{
		IsConstructing = true;
		Musicmanager.instance.PlaySound (1);
		CHUIZI.SetActive (true);
		Transform stage=Data.instance.BuildingUP[BuildNum *5 + Data.instance.Levels[BuildNum] - 1].transform;
        CHUIZI.transform.SetParent(stage.parent);
        CHUIZI.transform.localPosition= stage.localPosition;
		Chuizi.state.ClearTracks();
		// On completion the building lock is released and SetConstruct reveals the new stage.
		Chuizi.state.AddAnimation( 1,"JianZao", false, 0).Complete+=delegate(Spine.TrackEntry trackEntry) {
			IsConstructing = false;
            Debug.Log("dsaf");
			SetConstruct(BuildNum);
		};
	}
	/// <summary>
	/// Records the open time in beforeTime, which Awake uses to resume the clock, and shows the
	/// countdown from 02:59:59. OpenClick is set so the next Awake takes that branch.
	/// </summary>
	public void ClickOpen()
	{
		Musicmanager.instance.PlaySound (0);
		PlayerPrefs.SetString ("beforeTime", System.DateTime.Now.ToString ());
		BtnOpenBox.gameObject.SetActive (false);
		BtnFreeOpen.gameObject.SetActive (true);
		Upclock.SetActive (true);
		Dianju.SetActive (true);
		UPhour.text = "02";
		UpMinitus.text = "59";
		Upseconds.text = "59";
		if (!IsDaojishi) {
			StartCoroutine (DelTimes1 (UPhour, UpMinitus, Upseconds, 1f));
		}
		PlayerPrefs.SetInt ("OpenClick", 1);
		PlayerPrefs.SetInt ("FreeClick", 0);
		PlayerPrefs.SetInt ("ImmediateClick", 0);
	}
	public void TimeIsNotOver()
	{
		CantOpenTips.GetComponent<DOTweenAnimation>().DORestart ();
	}
	public void TipsConfirmBtnClick()
	{
		Musicmanager.instance.PlaySound (0);
		CantOpenTips.GetComponent<DOTweenAnimation>().DOPlayBackwards(); 
	}
	/// <summary>
	/// Each call waits wt seconds, takes one second off the labels with a borrow and starts a new
	/// copy of itself. The remaining time lives only in the label text, parsed on every tick.
	/// Example: 01:00:00 becomes 00:59:59.
	/// </summary>
	IEnumerator DelTimes1(Text Hours,Text Minutes,Text Seconds,float wt)
	{
		IsDaojishi = true;
		yield return new WaitForSeconds (wt);
		// A box opened early hides the clock, and its countdown ends there.
		if (!Upclock.activeSelf) {
			IsDaojishi = false;
			yield break;
		}
		if (Seconds.text == "00") {
			if (Minutes.text == "00") {
				// At 00:00:00 the clock hides and only the open-immediately button is left, ending
				// the chain.
				if (Hours.text == "00") {
					BtnFreeOpen.gameObject.SetActive (false);
					BtnOpenBox.gameObject.SetActive (false);
					BtnOpenimmediatly.gameObject.SetActive (true);
					Upclock.SetActive (false);
					Dianju.SetActive (false);
					IsDaojishi = false;
					yield break;
				}
				Minutes.text = "59";
				Seconds.text = "59";
				// Values under 10 get a leading zero so each label stays two digits.
				if (int.Parse (Hours.text) - 1 < 10) {
					Hours.text = "0" + (int.Parse (Hours.text) - 1).ToString ();
				}
				else 
				{
					Hours.text =( int.Parse (Hours.text) - 1).ToString ();
				}
			} else {
				Seconds.text = "59";
				if (int.Parse (Minutes.text) - 1 < 10) {
					Minutes.text = "0" + (int.Parse (Minutes.text) - 1).ToString ();
				}else 
				{
					Minutes.text = (int.Parse (Minutes.text) - 1).ToString ();
				}
			}
		} else {
			if (int.Parse (Seconds.text) - 1 < 10) {
				Seconds.text = "0" + (int.Parse (Seconds.text) - 1).ToString ();
			}else 
			{
				Seconds.text = (int.Parse (Seconds.text) - 1).ToString ();
			}
		}
		StartCoroutine (DelTimes1 (Hours, Minutes, Seconds,1f));
	}
	/// <summary>
	/// Same tick as DelTimes1 for the left clock, with no early stop; at zero it shows the left
	/// open button.
	/// </summary>
	IEnumerator DelTimes2(Text Hours,Text Minutes,Text Seconds,float wt)
	{
		yield return new WaitForSeconds (wt);
		if (Seconds.text == "00") {
			if (Minutes.text == "00") {
				if (Hours.text == "00") {
					BtnLeftOpen.SetActive(true);
					LeftClock.SetActive(false);
					yield break;
				}
				Minutes.text = "59";
				Seconds.text = "59";
				if (int.Parse (Hours.text) - 1 < 10) {
					Hours.text = "0" + (int.Parse (Hours.text) - 1).ToString ();
				} 
				else 
				{
					Hours.text =( int.Parse (Hours.text) - 1).ToString ();
				}
			} else {
				Seconds.text = "59";
				if (int.Parse (Minutes.text) - 1 < 10) {
					Minutes.text = "0" + (int.Parse (Minutes.text) - 1).ToString ();
				}else 
				{
					Minutes.text = (int.Parse (Minutes.text) - 1).ToString ();
				}
			}
		} else {
			if (int.Parse (Seconds.text) - 1 < 10) {
				Seconds.text = "0" + (int.Parse (Seconds.text) - 1).ToString ();
			}else 
			{
				Seconds.text = (int.Parse (Seconds.text) - 1).ToString ();
			}
		}
		StartCoroutine (DelTimes2 (Hours, Minutes, Seconds,1f));
	}
	/// <summary>
	/// Same tick for the right clock; at zero it shows the right open button.
	/// </summary>
	IEnumerator DelTimes3(Text Hours,Text Minutes,Text Seconds,float wt)
	{
		yield return new WaitForSeconds (wt);
		if (Seconds.text == "00") {
			if (Minutes.text == "00") {
				if (Hours.text == "00") {
					BtnRightOpen.SetActive(true);
					RightClock.SetActive(false);
					yield break;
				}
				Minutes.text = "59";
				Seconds.text = "59";
				if (int.Parse (Hours.text) - 1< 10) {
					Hours.text = "0" + (int.Parse (Hours.text) - 1).ToString ();
				}
				else 
				{
					Hours.text =( int.Parse (Hours.text) - 1).ToString ();
				}
			} else {
				Seconds.text = "59";
				if (int.Parse (Minutes.text) - 1< 10) {
					Minutes.text = "0" + (int.Parse (Minutes.text) - 1).ToString ();
				}else 
				{
					Minutes.text = (int.Parse (Minutes.text) - 1).ToString ();
				}
			}
		} else {
			if (int.Parse (Seconds.text) - 1< 10) {
				Seconds.text = "0" + (int.Parse (Seconds.text) - 1).ToString ();
			}else 
			{
				Seconds.text = (int.Parse (Seconds.text) - 1).ToString ();
			}
		}
		StartCoroutine (DelTimes3 (Hours, Minutes, Seconds,1f));
	}
	/// <summary>
	/// Starts the six hour left countdown from 05:59:59.
	/// </summary>
	public void LeftTime()
	{
		Lefthour.text = "05";
		LeftMinutes.text = "59";
		Leftseconds.text = "59";
		StartCoroutine (DelTimes2 (Lefthour, LeftMinutes, Leftseconds, 1f));
	}
	/// <summary>
	/// Starts the 24 hour right countdown from 23:59:59.
	/// </summary>
	public void RightTimes()
	{
		Righthour.text = "23";
		RightMinutes.text = "59";
		Rightseconds.text = "59";
		StartCoroutine (DelTimes3 (Righthour, RightMinutes, Rightseconds, 1f));
	}
	/// <summary>
	/// Restarts the left clock, calls InitInfoma(1) and saves the new start time for the next
	/// Awake.
	/// </summary>
	public void LeftImmediaClick(int i)
	{
		Musicmanager.instance.PlaySound (0);
		LeftClock.SetActive(true);
		BtnLeftOpen.SetActive(false);
		LeftTime ();
		BoxDownP.GetComponent<BoxDownPanel>().InitInfoma(1);
        PlayerPrefs.SetString("openingGameLeft", System.DateTime.Now.ToString());
	}
	/// <summary>
	/// Same as LeftImmediaClick for the right clock, with InitInfoma(2).
	/// </summary>
	public void RightImmediaClick(int i)
	{
		Musicmanager.instance.PlaySound (0);
		RightClock.SetActive(true);
        BtnRightOpen.SetActive(false);
        RightTimes ();
        BoxDownP.GetComponent<BoxDownPanel>().InitInfoma(2);
        PlayerPrefs.SetString("openingGameRight", System.DateTime.Now.ToString());
	}
	public void ClickLuckyPanel()
	{
		Musicmanager.instance.PlaySound (0);
		LuckyP.SetActive (true);
	}
	public void clickBoxPanelClose()
	{
		Musicmanager.instance.PlaySound (0);
		BoxP.SetActive (false);
	}
	/// <summary>
	/// Opens the role panel and hands the chosen index to RoleUpgrade.Initdata.
	/// </summary>
	public void ClickRole(int index)
	{
		Musicmanager.instance.PlaySound (0);
		RoleUpP.SetActive (true);
		RoleUpgrade.instance.Initdata (index);
	}
}
