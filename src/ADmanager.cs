/*
 * Grants in-game rewards after the GMGSDK finishes showing an ad, and shows players why an ad
 * failed. PlayADVodio hands the SDK a negative position code and a callback. On success, a GMGWall
 * result pays coins scaled by the callback's Cd value. Any other success looks up the position
 * code to decide which PlayerPrefs balance or game screen gets the reward. On failure, only
 * results of type PushType.AD produce a message.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class ADmanager : MonoBehaviour
{
    // Use this for initialization


    public static ADmanager instance;
    public GameObject mainpP;
    /// <summary>
    /// The active states of ShoppP and BoxppP decide which panel redraws its coin display after the
    /// case -4 reward.
    /// </summary>
    public GameObject ShoppP;
    public GameObject BoxppP;
    void Start()
    {

        // Other scripts reach this component through instance, which stays unset until Start has
        // run.
        instance = this;


    }

    // Update is called once per frame
    void Update()
    {

    }



    /// <summary>
    /// The same positon value goes to the SDK and is matched again inside the callback, so each
    /// reward code (-1 to -8) must stay paired with the UI that calls it.
    /// </summary>
    public void PlayADVodio(int positon) {
        // The 200 given here equals rewardTotal below, the base amount that the wall reward is
        // scaled from.
        GMGSDK.GMGSDK.SetGMGWallTipsFormatAndBaisicMoneyNum("Coin + {0}", 200);
        var rewardTotal = 200;
        GMGSDK.GMGSDK.ShowAdAndVideo(positon, (isSucceed, PushtypeOfAd, resulAd, Cd) =>
        {
            if (isSucceed)          
            {
                if (PushtypeOfAd == PushType.GMGWall)
                {

                    Debug.Log("GMGWall");
                    // Cd is divided by 10 to scale the 200 base: Cd 15 gives 1.5 and 300 coins,
                    // and Cd 5 gives 0.5 and 100 coins; the int cast drops any fraction.
                    var rewardScale = Cd * 1.0f / 10.0f;
                    Debug.Log("rewardScale:" + rewardScale);
                    rewardTotal = (int)(rewardTotal * rewardScale);
                    Debug.Log("rewardTotal:" + rewardTotal);           
                    // PlayerPrefs.GetInt returns 0 for a missing key, so the first reward starts
                    // the balance from zero.
                    PlayerPrefs.SetInt("CoinAccount", PlayerPrefs.GetInt("CoinAccount") + rewardTotal);
                    tipmessage.instance.Setall("Congratulations to you get " + rewardTotal.ToString() + " Coins");

                }
                else
                {
                    switch (positon)
                    {
                        case -1:

                            PlayerPrefs.SetInt("DiamondAccount", PlayerPrefs.GetInt("DiamondAccount") + 10);
                            tipmessage.instance.Setall("Congratulations to you get 10 Diamonds");
                            MainPanel.instance.SetCoinDian();

                            break;

                        case -2:



                            MainPanel.instance.FreeopenboxSucc();

                            break;

                        case -3:

                            Gamblong.instance.DoubleRewardSucc();
                            break;
                        case -4:
                            
                            PlayerPrefs.SetInt("CoinAccount", PlayerPrefs.GetInt("CoinAccount") + 200);
                            tipmessage.instance.Setall("Congratulations to you get 200 Coins");
                           
                            // Checks go in order: the box panel wins over the shop if both are
                            // active, and the main panel is the fallback.
                            if (BoxppP.active)
                            {
                                BoxDownPanel.instance.SetcoinDian();
                            }
                            else if (ShoppP.active)
                            {
                                ShopPanel.instance.SetCoinDia();
                            }
                            else
                            {
                                MainPanel.instance.SetCoinDian();
                            }

                            break;
                        case -5:
                            gameoverui.instance.FreereliveSucc();

                            break;
                        case -6:
                            // The value is set to 1, not added to, so claiming this reward again
                            // still leaves one shield.
                            PlayerPrefs.SetInt("PropShield", 1);
                            levelTip.instance.ShowTips("Congratulations on getting 1 energy shields");
                            Gameui.instance.TipConfirmSucc();
                            break;
                        case -7:
                            PlayerPrefs.SetInt("PropKill", 1);
                            levelTip.instance.ShowTips("Congratulations on getting 1 Death medal");
                            
                            Gameui.instance.TipConfirmSucc();
                            break;
                        case -8:
                            PlayerPrefs.SetInt("choujiangbi", PlayerPrefs.GetInt("choujiangbi") + 1);
                            Gamblong.instance.SetMyNumber();
                            tipmessage.instance.Setall("Congratulations to you get 1 DrawMoney");
                            break;
                        default:
                            break;
                    }
                }
            }
            else
            {
                // Failures from any push type other than AD show nothing.
                if (PushtypeOfAd == PushType.AD)
                {
                    switch (resulAd)
                    {

                        case AdPlayResultCode.AdTodayLimited:

                            tipmessage.instance.Setall("The video has been capped today!");
                            break;
                        case AdPlayResultCode.Incomplete:



                            tipmessage.instance.Setall("Video is not completely finished!");
                            break;
                        // ShouldShowGMGWall gives no message.
                        case AdPlayResultCode.ShouldShowGMGWall:


                            break;

                        case AdPlayResultCode.VideoDataIsNull:

                            tipmessage.instance.Setall("No Datas");
                            break;

                        case AdPlayResultCode.ShouldWaitAdCDSeconds:

                            // On this path Cd is read as a wait time in seconds, not as a reward
                            // scale.
                            tipmessage.instance.Setall("Wait " + Cd.ToString() + " seconds to watch");
                            break;
                        default:

                            break;
                    }
                }
            }
        });



    }
}
