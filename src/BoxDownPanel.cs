/*
 * Runs a three-stage box-opening sequence. InitInfoma shows the panel and, after half a second,
 * drops one of three Spine boxes and grants a coin prize. Each later accepted ClickBox plays
 * another bounce and grants diamonds, then an item or type-5 reward, and the click after that
 * closes the panel. IsPlayAnimation blocks clicks while animations run and is cleared only by the
 * reward tween's completion callback. Amounts come from prizeNumInfo and go straight into
 * PlayerPrefs totals.
 */
using DG.Tweening;
using Spine.Unity;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
public class BoxDownPanel : MonoBehaviour {
	public static BoxDownPanel instance;
	public GameObject BoxP;
	public SkeletonAnimation[] ThreeBox;
	public GameObject Reward;
	public Sprite[] rewardSprites;
	public Image rewardImage;
	public Text rewardcount;
	public GameObject DakaiBtn;
	public GameObject LIkeBtn;
	public GameObject MianfeiBtn;
	private int ClickTimes;
	private int BoxIndex;
	public Text CoinCount;
	public Text DiaCount;
	/// <summary>
	/// Indexed [box 0-2, reward row, choice]. RewardActive reads rows 0 and 1 for the first two
	/// stages and row 3 for the last, and the last index picks one of the two listed amounts, not a
	/// value between them.
	/// </summary>
	private int[,,] prizeNumInfo = new int[,,]
	{
		{
			{
				100,
				150
			},
			{
				5,
				7
			},
			{
				5,
				7
			},
			{
				1,
				2
			}
		},
		{
			{
				200,
				300
			},
			{
				10,
				15
			},
			{
				10,
				15
			},
			{
				3,
				4
			}
		},
		{
			{
				1200,
				1500
			},
			{
				60,
				80
			},
			{
				50,
				70
			},
			{
				8,
				10
			}
		}
	};
	/// <summary>
	/// True while a box or reward animation runs; ClickBox returns early until a reward tween's
	/// onComplete sets it false.
	/// </summary>
	public bool IsPlayAnimation = true;
	private void Awake()
	{
		BoxDownPanel.instance = this;
	}
	private void Start()
	{
	}
	private void OnEnable()
	{
		ADmanager.instance.PlayADVodio(6);
		// GetInt returns 0 for a missing key, so the first enable stores 1 and shows only LIkeBtn.
		if (PlayerPrefs.GetInt("qwer") == 0)
		{
			PlayerPrefs.SetInt("qwer", 1);
			this.LIkeBtn.SetActive(true);
			this.MianfeiBtn.SetActive(false);
			this.DakaiBtn.SetActive(false);
		}
		this.SetcoinDian();
	}
	public void SetcoinDian()
	{
		this.CoinCount.text = PlayerPrefs.GetInt("CoinAccount").ToString();
		this.DiaCount.text = PlayerPrefs.GetInt("DiamondAccount").ToString();
	}
	private void Update()
	{
	}
	/// <summary>
	/// index selects one of ThreeBox and must be 0 to 2; the panel tween restarts at once while the
	/// box appears half a second later in WaitPlay.
	/// </summary>
	public void InitInfoma(int index)
	{
		base.gameObject.SetActive(true);
		this.BoxP.GetComponent<DOTweenAnimation>().DORestart();
		this.IsPlayAnimation = true;
		base.StartCoroutine(this.WaitPlay(index));
	}
	private System.Collections.IEnumerator WaitPlay(int index)
	{
		yield return new WaitForSeconds(0.5f);
		this.ClickTimes = 0;
		this.ThreeBox[index].gameObject.SetActive(true);
		this.IsPlayAnimation = true;
		this.ThreeBox[index].state.ClearTracks();
		Musicmanager.instance.PlaySound(2);
		// TiaoDong1 is queued only when XiaLuo completes, so they play in sequence; its own
		// completion grants the stage-0 reward and stores BoxIndex for ClickBox.
		this.ThreeBox[index].state.AddAnimation(0, "XiaLuo", false, 0f).Complete += delegate(Spine.TrackEntry trackEntry)
		{
			Debug.Log("dsaf");
			this.ThreeBox[index].state.AddAnimation(1, "TiaoDong1", false, 0f).Complete += delegate(Spine.TrackEntry trackEntry1)
			{
				this.Reward.SetActive(true);
				this.RewardActive(index, 0);
				this.Reward.GetComponent<DOTweenAnimation>().DORestart();
				// Clearing first keeps repeated openings from stacking callbacks on the same
				// tween.
				this.Reward.GetComponent<DOTweenAnimation>().onComplete.RemoveAllListeners();
				this.Reward.GetComponent<DOTweenAnimation>().onComplete.AddListener(delegate
				{
					this.IsPlayAnimation = false;
				});
				this.ThreeBox[index].state.ClearTracks();
				this.BoxIndex = index;
			};
		};
	}
	/// <summary>
	/// ClickTimes here is the stage, not the field. Stages 0 and 1 grant the reward type, sprite
	/// and row of that number; for example, box 1 at stage 0 gives 200 or 300 coins.
	/// </summary>
	public void RewardActive(int index, int ClickTimes)
	{
		if (ClickTimes == 2)
		{
			// Integer Random.Range excludes the top, so 85 of the 99 values 0 to 98 land here, and
			// Range(2, 5) yields type 2, 3 or 4.
			if (Random.Range(0, 99) < 85)
			{
				int rewardType = Random.Range(2, 5);
				this.rewardImage.sprite = this.rewardSprites[rewardType];
				this.rewardcount.text = this.prizeNumInfo[index, 3, Random.Range(0, 2)].ToString();
				// The amount is parsed back from the label, so the stored amount equals the shown
				// one.
				this.Reservedata(rewardType, int.Parse(this.rewardcount.text));
			}
			else
			{
				this.rewardImage.sprite = this.rewardSprites[5];
				this.rewardcount.text = this.prizeNumInfo[index, 3, Random.Range(0, 2)].ToString();
				this.Reservedata(5, int.Parse(this.rewardcount.text));
			}
		}
		else
		{
			this.rewardImage.sprite = this.rewardSprites[ClickTimes];
			this.rewardcount.text = this.prizeNumInfo[index, ClickTimes, Random.Range(0, 2)].ToString();
			this.Reservedata(ClickTimes, int.Parse(this.rewardcount.text));
		}
	}
	/// <summary>
	/// Only coins and diamonds refresh their labels; a type outside 0 to 5 changes nothing.
	/// </summary>
	private void Reservedata(int rewardtype, int dataNum)
	{
		switch (rewardtype)
		{
		case 0:
			PlayerPrefs.SetInt("CoinAccount", PlayerPrefs.GetInt("CoinAccount") + dataNum);
			this.CoinCount.text = PlayerPrefs.GetInt("CoinAccount").ToString();
			break;
		case 1:
			PlayerPrefs.SetInt("DiamondAccount", PlayerPrefs.GetInt("DiamondAccount") + dataNum);
			this.DiaCount.text = PlayerPrefs.GetInt("DiamondAccount").ToString();
			break;
		case 2:
			PlayerPrefs.SetInt("MangetCount", PlayerPrefs.GetInt("MangetCount") + dataNum);
			break;
		case 3:
			PlayerPrefs.SetInt("PlaneCount", PlayerPrefs.GetInt("PlaneCount") + dataNum);
			break;
		case 4:
			PlayerPrefs.SetInt("DoubleCount", PlayerPrefs.GetInt("DoubleCount") + dataNum);
			break;
		case 5:
			PlayerPrefs.SetInt("choujiangbi", PlayerPrefs.GetInt("choujiangbi") + dataNum);
			break;
		}
	}
	/// <summary>
	/// ClickTimes 0 and 1 queue the next bounce and the stage 1 or 2 reward, incrementing at once
	/// rather than when the animation ends; 2 reverses the panel tween and hides all boxes.
	/// </summary>
	public void ClickBox()
	{
		if (this.IsPlayAnimation)
		{
			return;
		}
		this.Reward.SetActive(false);
		if (this.ClickTimes == 0)
		{
			this.IsPlayAnimation = true;
			Musicmanager.instance.PlaySound(3);
			this.ThreeBox[this.BoxIndex].state.ClearTracks();
			this.ThreeBox[this.BoxIndex].state.AddAnimation(1, "TiaoDong2", false, 0f).Complete += delegate(Spine.TrackEntry trackEntry1)
			{
				this.Reward.SetActive(true);
				this.RewardActive(this.BoxIndex, 1);
				this.Reward.GetComponent<DOTweenAnimation>().DORestart();
				this.Reward.GetComponent<DOTweenAnimation>().onComplete.RemoveAllListeners();
				this.Reward.GetComponent<DOTweenAnimation>().onComplete.AddListener(delegate
				{
					this.IsPlayAnimation = false;
				});
			};
			this.ClickTimes++;
			return;
		}
		if (this.ClickTimes == 1)
		{
			this.IsPlayAnimation = true;
			Musicmanager.instance.PlaySound(3);
			this.ThreeBox[this.BoxIndex].state.ClearTracks();
			this.ThreeBox[this.BoxIndex].state.AddAnimation(1, "TiaoDong3", false, 0f).Complete += delegate(Spine.TrackEntry trackEntry1)
			{
				this.Reward.SetActive(true);
				this.RewardActive(this.BoxIndex, 2);
				this.Reward.GetComponent<DOTweenAnimation>().DORestart();
				this.Reward.GetComponent<DOTweenAnimation>().onComplete.RemoveAllListeners();
				this.Reward.GetComponent<DOTweenAnimation>().onComplete.AddListener(delegate
				{
					this.IsPlayAnimation = false;
				});
			};
			this.ClickTimes++;
			return;
		}
		if (this.ClickTimes == 2)
		{
			this.BoxP.GetComponent<DOTweenAnimation>().DOPlayBackwards();
			this.ThreeBox[0].gameObject.SetActive(false);
			this.ThreeBox[1].gameObject.SetActive(false);
			this.ThreeBox[2].gameObject.SetActive(false);
		}
	}
}
