/*
 * Runs a ten-slot prize wheel whose results are kept in PlayerPrefs. When the panel is enabled,
 * OnEnable shows the coin, diamond and spin-token counts and grants two free spins once per new
 * day. FreeClick spends a free spin and ChouJiangClick spends a stored token, and both go through
 * RotateChoujiang. That method restarts the wheel tween; when the tween ends, it picks a slot,
 * turns the wheel to it, shows the matching icon and amount, and credits the prize. CircleIsRotate
 * blocks a second spin until the wheel settles, and WhichReward keeps the last slot so
 * DoubleRewardSucc can credit the same prize again.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class Gamblong : MonoBehaviour 
{
    /// <summary>
    /// Set in Awake to this component, so other code reaches the wheel through Gamblong.instance; a
    /// second instance would overwrite it.
    /// </summary>
    public static Gamblong instance;
    public GameObject Zhuanpan;
    public GameObject MoveObject;
    public Text CoinAccount;
    public Text DiaAccount;
    public Text FreeTimes;
    public Text Choujiangbi;
    public Button btnFree;
    public Button btnChoujiang;
    /// <summary>
    /// True from a spin click until the settle tween finishes; both click handlers return early
    /// while it is set.
    /// </summary>
    private bool CircleIsRotate;
    /// <summary>
    /// Slot index 0 to 9 of the last spin, read by DoubleRewardSucc to repeat that prize.
    /// </summary>
    private int WhichReward;
    public GameObject GambleReward;
    public GameObject RewardIconCoin;//奖励获得的图标
    public GameObject RewardIconDia;
    public GameObject RewardIconKill;
    public GameObject RewardIconShield;
    public GameObject RewardIcon1500;
    public GameObject RewardIconbrust;
    public Text RewardNum;//奖励获得的数量
    public GameObject RewardBg;
    /// <summary>
    /// Index i is the amount shown for slot i. The amounts credited in RotateChoujiang and
    /// DoubleRewardSucc are written out separately and must agree with it; for example, slot 4
    /// shows 10 and credits 10 diamonds.
    /// </summary>
    private int[] rewardprizenum = { 1000, 1, 100, 1, 10, 500, 1, 200, 1, 5 };//转盘奖励数量数组

	void Start () 
    {
		
	}
    void Awake()    //static成员赋值放在Awake比Start更优先
    {
        instance = this;
    }
    void Update()
    {

    }
    void OnEnable()
    {
        // Started here so it runs on every enable, not only the first.
        StartCoroutine(WaitEnable());
        CoinAccount.text = PlayerPrefs.GetInt("CoinAccount").ToString();
        DiaAccount.text = PlayerPrefs.GetInt("DiamondAccount").ToString();
        
        // A stored value of 0 means the key was never written, because GetInt returns 0 for a
        // missing key.
        // The day is kept with its year, so the same day of a later month is a new day too.
        int today = System.DateTime.Now.Year * 1000 + System.DateTime.Now.DayOfYear;
        // DayOfYear is at most 366, so multiplying the year by 1000 gives each calendar day its
        // own value; for example, day 45 of year Y becomes Y*1000+45.
        if(PlayerPrefs.GetInt("FirstDay") == 0)
        {
            PlayerPrefs.SetInt("FirstDay", today);
            PlayerPrefs.SetInt("FreeTimes", 2);
            FreeTimes.text = "2";
            
        }
        else if(PlayerPrefs.GetInt("FirstDay") != today)
        {
            // Any stored day other than today, earlier or later, resets the free spins to 2;
            // unused spins from the earlier day are not carried over.
            PlayerPrefs.SetInt("FirstDay", today);
            PlayerPrefs.SetInt("FreeTimes", 2);
            FreeTimes.text = "2";
        }
        {
            // Button visibility follows the free spins left, also after a reset above.
            if (PlayerPrefs.GetInt("FreeTimes") > 0)
            {
                FreeTimes.text = PlayerPrefs.GetInt("FreeTimes").ToString();
                btnFree.gameObject.SetActive(true);
                btnChoujiang.gameObject.SetActive(false);
            }
            else
            {
                btnFree.gameObject.SetActive(false);
                btnChoujiang.gameObject.SetActive(true);
            }
        }
        // The token count is shown whichever branch ran above; a missing key shows 0.
        Choujiangbi.text = PlayerPrefs.GetInt("choujiangbi").ToString();
        
    }
    /// <summary>
    /// Waits 0.1 seconds after enabling, then restarts the MoveObject tween and calls
    /// ADmanager.PlayADVodio with 5.
    /// </summary>
    IEnumerator WaitEnable()
    {
        yield return new WaitForSeconds(0.1f);
        MoveObject.GetComponent<DOTweenAnimation>().DORestart();
        ADmanager.instance.PlayADVodio(5);
    }

    public void ClickClose()
    {
        // Puts MoveObject back at x = -800, keeping y and z, before the panel is hidden.
        MoveObject.transform.localPosition = new Vector3(-800, MoveObject.transform.localPosition.y, MoveObject.transform.localPosition.z);
        this.gameObject.SetActive(false);
    }
    public void FreeClick()
    {
        if(CircleIsRotate)
        {
            return;
        }
        // Set before the checks below, so a second click during the spin returns at once; the
        // settle callback in RotateChoujiang clears it.
        CircleIsRotate = true;
        Musicmanager.instance.PlaySound(5);
        // With one free spin left, the buttons swap now and the count is stored as -1. OnEnable
        // reads that as no free spins, because it shows the free button only for values above 0.
        if (PlayerPrefs.GetInt("FreeTimes") == 1)
        {
            btnFree.gameObject.SetActive(false);
            btnChoujiang.gameObject.SetActive(true);
            RotateChoujiang(1);
            Debug.Log("xuanzhuan");
            PlayerPrefs.SetInt("FreeTimes", -1);
        }
        else if (PlayerPrefs.GetInt("FreeTimes") == 2)
        {
            // With two left, the spin runs and the count drops to 1, so the free button stays
            // visible.
            RotateChoujiang(1);
            Debug.Log("xuanzhuan");
            PlayerPrefs.SetInt("FreeTimes", 1);
            FreeTimes.text = PlayerPrefs.GetInt("FreeTimes").ToString();
        }
    }
    public void ClickDoubleReward()
    {
        // Only asks ADmanager to play with argument -3; the repeated prize is credited in
        // DoubleRewardSucc.
        ADmanager.instance.PlayADVodio(-3);
    }
    public void DoubleRewardSucc()
    {
        // Closes the reward panel first, then credits the slot stored in WhichReward a second time
        // with the same amount the spin gave.
        ConfirmClick();
        // Case numbers and amounts mirror the switch in RotateChoujiang for beishu 1; for example,
        // WhichReward 5 adds another 500 coins.
        switch (WhichReward)
        {
            case 0:
                PlayerPrefs.SetInt("CoinAccount", PlayerPrefs.GetInt("CoinAccount") + 1000);
                CoinAccount.text = PlayerPrefs.GetInt("CoinAccount").ToString();
                tipmessage.instance.Setall("Congratulations to you get 1000 Coins");
                break;
            case 1:
                PlayerPrefs.SetInt("PropKill", PlayerPrefs.GetInt("PropKill") + 1);
                tipmessage.instance.Setall("Congratulations to you get 1 Death Medal");
                break;
            case 2:
                PlayerPrefs.SetInt("CoinAccount", PlayerPrefs.GetInt("CoinAccount") + 100);
                CoinAccount.text = PlayerPrefs.GetInt("CoinAccount").ToString();
                tipmessage.instance.Setall("Congratulations to you get 100 Coins");
                break;
            case 3:
                PlayerPrefs.SetInt("Propbrust", PlayerPrefs.GetInt("Propbrust") + 1);
                tipmessage.instance.Setall("Congratulations to you get 1 BrustMedal");
                break;
            case 4:
                PlayerPrefs.SetInt("DiamondAccount", PlayerPrefs.GetInt("DiamondAccount") + 10);
                DiaAccount.text = PlayerPrefs.GetInt("DiamondAccount").ToString();
                tipmessage.instance.Setall("Congratulations to you get 10 Diamonds");
                break;
            case 5:
                PlayerPrefs.SetInt("CoinAccount", PlayerPrefs.GetInt("CoinAccount") + 500);
                CoinAccount.text = PlayerPrefs.GetInt("CoinAccount").ToString();
                tipmessage.instance.Setall("Congratulations to you get 500 Coins");
                break;
            case 6:
                PlayerPrefs.SetInt("Prop1500", PlayerPrefs.GetInt("Prop1500") + 1);
                tipmessage.instance.Setall("Congratulations to you get 1 1500M");
                break;
            case 7:
                PlayerPrefs.SetInt("CoinAccount", PlayerPrefs.GetInt("CoinAccount") + 200);
                CoinAccount.text = PlayerPrefs.GetInt("CoinAccount").ToString();
                tipmessage.instance.Setall("Congratulations to you get 200 Coins");
                break;
            case 8:
                PlayerPrefs.SetInt("PropShield", PlayerPrefs.GetInt("PropShield") + 1);
                tipmessage.instance.Setall("Congratulations to you get 1 Energy Shield");
                break;
            case 9:
                PlayerPrefs.SetInt("DiamondAccount", PlayerPrefs.GetInt("DiamondAccount") + 5);
                DiaAccount.text = PlayerPrefs.GetInt("DiamondAccount").ToString();
                tipmessage.instance.Setall("Congratulations to you get 5 Diamonds");
                break;
        }
    }
    /// <summary>
    /// 抽奖按钮点击后动作
    /// </summary>
    public void ChouJiangClick()
    {
        if(CircleIsRotate)
        {
            return;
        }
        CircleIsRotate = true;
        // A token is spent only when the count is above 0; the count is lowered and shown before
        // the wheel starts.
        if (PlayerPrefs.GetInt("choujiangbi") > 0)
        {
            Musicmanager.instance.PlaySound(5);
            PlayerPrefs.SetInt("choujiangbi", PlayerPrefs.GetInt("choujiangbi") - 1);
            Choujiangbi.text = PlayerPrefs.GetInt("choujiangbi").ToString();
            RotateChoujiang(1);
            
        }
        else
        {
            Musicmanager.instance.PlaySound(0);
            // No spin happens here, so the flag set above is cleared again; otherwise every later
            // click would return early.
            CircleIsRotate = false;
            TipPanel.instance.TipMessage(1, Choujiangbi, 3);
        }
    }
    /// <summary>
    /// 设置抽奖币数量
    /// </summary>
    public void SetMyNumber()
    {
        // Reads the stored token count into the label; a missing key shows 0.
        Choujiangbi.text = PlayerPrefs.GetInt("choujiangbi").ToString();
    }
    /// <summary>
    /// 转盘旋转函数
    /// </summary>
    private void RotateChoujiang(int beishu)
    {
        //在转盘中点击了抽奖，这时开始旋转
        Zhuanpan.GetComponent<DOTweenAnimation>().DORestart();
        // Listeners are cleared before the new one is added, so each spin runs one completion
        // callback instead of one per past spin.
        Zhuanpan.GetComponent<DOTweenAnimation>().onComplete.RemoveAllListeners();
        Zhuanpan.GetComponent<DOTweenAnimation>().onComplete.AddListener(() =>
        {
            // Random.Range with int bounds excludes the upper bound, so the slot is 0 to 9, one
            // for each entry of rewardprizenum.
            int random = Random.Range(0, 10);
            RewardNum.text = rewardprizenum[random].ToString();
            // Slots 0, 2, 5 and 7 are coins, 4 and 9 are diamonds, 1 is PropKill, 3 Propbrust, 6
            // Prop1500 and 8 PropShield; each branch turns on one icon and hides the other five.
            if (random == 0 || random == 2 || random == 5 || random == 7)
            {
                RewardIconCoin.SetActive(true);
                RewardIconDia.SetActive(false);
                RewardIconKill.SetActive(false);
                RewardIconShield.SetActive(false);
                RewardIcon1500.SetActive(false);
                RewardIconbrust.SetActive(false);
            }
            else if (random == 4 || random == 9)
            {
                RewardIconCoin.SetActive(false);
                RewardIconDia.SetActive(true);
                RewardIconKill.SetActive(false);
                RewardIconShield.SetActive(false);
                RewardIcon1500.SetActive(false);
                RewardIconbrust.SetActive(false);
            }
            else if(random == 1)
            {
                RewardIconCoin.SetActive(false);
                RewardIconDia.SetActive(false);
                RewardIconKill.SetActive(true);
                RewardIconShield.SetActive(false);
                RewardIcon1500.SetActive(false);
                RewardIconbrust.SetActive(false);
            }
            else if(random == 3)
            {
                RewardIconCoin.SetActive(false);
                RewardIconDia.SetActive(false);
                RewardIconKill.SetActive(false);
                RewardIconShield.SetActive(false);
                RewardIcon1500.SetActive(false);
                RewardIconbrust.SetActive(true);
            }
            else if(random == 6)
            {
                RewardIconCoin.SetActive(false);
                RewardIconDia.SetActive(false);
                RewardIconKill.SetActive(false);
                RewardIconShield.SetActive(false);
                RewardIcon1500.SetActive(true);
                RewardIconbrust.SetActive(false);
            }
            else if(random == 8)
            {
                RewardIconCoin.SetActive(false);
                RewardIconDia.SetActive(false);
                RewardIconKill.SetActive(false);
                RewardIconShield.SetActive(true);
                RewardIcon1500.SetActive(false);
                RewardIconbrust.SetActive(false);
            }
            Debug.Log("jiaodu" + random);
            // Each slot spans 36 degrees and 18 is half of that, so the wheel rests mid-slot; slot
            // 3 gives 18 + 108 = 126 degrees, reached in 0.5 seconds.
            Zhuanpan.transform.DOLocalRotate(new Vector3(0,0,18 + 36 * random), 0.5f).OnComplete(() => 
            {
                // The flag is cleared once the wheel has settled, so no new spin starts before.
                CircleIsRotate = false;
                RewardBg.SetActive(true);
                RewardBg.GetComponent<Image>().DOFade(0.4f, 0.5f);
                GambleReward.GetComponent<DOTweenAnimation>().DORestart();//开启奖励物品
                
            });

            WhichReward = random; //全局变量记录奖励的类型，都为了双倍奖励做准备 
            // The prize is credited as soon as the slot is picked, while the settle tween above is
            // still running.
            switch (random)
            {
                case 0:
                    PlayerPrefs.SetInt("CoinAccount", PlayerPrefs.GetInt("CoinAccount") + 1000 * beishu);
                    CoinAccount.text = PlayerPrefs.GetInt("CoinAccount").ToString();
                    
                    break;
                case 1:
                    PlayerPrefs.SetInt("PropKill", PlayerPrefs.GetInt("PropKill") + beishu);
                    
                    break;
                case 2:
                    PlayerPrefs.SetInt("CoinAccount", PlayerPrefs.GetInt("CoinAccount") + 100 * beishu);
                    CoinAccount.text = PlayerPrefs.GetInt("CoinAccount").ToString();
                    
                    break;
                case 3:
                    PlayerPrefs.SetInt("Propbrust", PlayerPrefs.GetInt("Propbrust") + beishu);
                    
                    break;
                case 4:
                    PlayerPrefs.SetInt("DiamondAccount", PlayerPrefs.GetInt("DiamondAccount") + 10 * beishu);
                    DiaAccount.text = PlayerPrefs.GetInt("DiamondAccount").ToString();
                    
                    break;
                case 5:
                    PlayerPrefs.SetInt("CoinAccount", PlayerPrefs.GetInt("CoinAccount") + 500 * beishu);
                    CoinAccount.text = PlayerPrefs.GetInt("CoinAccount").ToString();
                    
                    break;
                case 6:
                    PlayerPrefs.SetInt("Prop1500", PlayerPrefs.GetInt("Prop1500") + beishu);
                    
                    break;
                case 7:
                    PlayerPrefs.SetInt("CoinAccount", PlayerPrefs.GetInt("CoinAccount") + 200 * beishu);
                    CoinAccount.text = PlayerPrefs.GetInt("CoinAccount").ToString();
                    
                    break;
                case 8:
                    PlayerPrefs.SetInt("PropShield", PlayerPrefs.GetInt("PropShield") + beishu);
                    
                    break;
                case 9:
                    PlayerPrefs.SetInt("DiamondAccount", PlayerPrefs.GetInt("DiamondAccount") + 5 * beishu);
                    DiaAccount.text = PlayerPrefs.GetInt("DiamondAccount").ToString();
                    
                    break;
            }
        });

    }
    public void ConfirmClick()
    {
        // Hides the background, sets its alpha back to 0 for the next 0.4 fade, and plays the
        // reward tween backwards to close it.
        RewardBg.SetActive(false);
        RewardBg.GetComponent<Image>().DOFade(0, 0.2f);
        GambleReward.GetComponent<DOTweenAnimation>().DOPlayBackwards();
    }
}
