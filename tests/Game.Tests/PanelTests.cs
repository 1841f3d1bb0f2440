/*
 * Opens home screen panels from HomeTests.FirstLaunch, calls their click methods directly, and
 * reads PlayerPrefs, Text labels and the toasts added under the alert object.
 * GMGSDK.GMGSDK.SetNextAnswer scripts the next ad result, so one call can pay diamonds, pay coins
 * from the wall, or fail with a code. Where coins or tokens run short, invoking the tip's confirm
 * button plays the ad and pays into a pref and its label, with a toast. Host.Run gives panels and
 * the wheel time to animate before the checks.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The home screen's shop, lucky wheel and plane upgrade, and the rewarded ads they
/// and the flight level call, driven as a player drives them.</summary>
public class PanelTests
{
    /// <summary>The text of the newest toast the tip system shows.</summary>
    internal static string Toast(UIAlertTips tips) =>
        tips.transform.Cast<Transform>().Select(t => t.GetComponent<Text>().text).LastOrDefault();

    [Fact]
    public void ShopBuysAPropWithCoinsAndOffersAVideoWhenShort()
    {
        HomeScene home = HomeTests.FirstLaunch();
        ShopPanel shop = home.Shop;
        // 600 coins buy one 500 prop and leave 100, too few for a second.
        PlayerPrefs.SetInt("CoinAccount", 600);
        PlayerPrefs.SetInt("Propbrust", 2);
        home.Main.ShopClick();
        Assert.True(shop.gameObject.activeSelf);
        Assert.Equal("600", shop.CoinAccount.text);
        Assert.Equal("2", shop.PropCount[1].text);

        // Selecting prop 1 shows its 500 price and marks only that prop's intro and selection.
        shop.PropClick(1);
        Assert.Equal("500", shop.PropBuyCost.text);
        Assert.True(shop.InfoIntroduce[1].activeSelf && shop.PropSelected[1].activeSelf);
        Assert.False(shop.InfoIntroduce[0].activeSelf || shop.PropSelected[0].activeSelf);
        shop.BuyClick();
        Assert.Equal(100, PlayerPrefs.GetInt("CoinAccount"));
        Assert.Equal(3, PlayerPrefs.GetInt("Propbrust"));
        Assert.Equal("3", shop.PropCount[1].text);
        Assert.Equal("100", shop.CoinAccount.text);

        // Too few coins: nothing is bought and the tip offers a video worth 200 coins.
        shop.BuyClick();
        Assert.Equal(3, PlayerPrefs.GetInt("Propbrust"));
        Assert.True(home.Tip.Bg.activeSelf);
        // Confirming the tip pays 200 coins: 100 + 200 = 300, in both the pref and the shop label.
        home.Tip.BtnConfirm.onClick.Invoke();
        Assert.Equal(300, PlayerPrefs.GetInt("CoinAccount"));
        Assert.Equal("300", shop.CoinAccount.text);
        Assert.Equal("Congratulations to you get 200 Coins", Toast(home.Alerts));
        // The tip panel is gone after 0.6 s.
        Host.Run(0.6f);
        Assert.False(home.Tip.Bg.activeSelf);

        shop.CloseClick();
        Host.Run(0.6f);
        Assert.False(shop.gameObject.activeSelf);
    }

    /// <summary>
    /// Prize amount and the pref it pays into, indexed by wheel slot.
    /// </summary>
    static readonly int[] Prize = { 1000, 1, 100, 1, 10, 500, 1, 200, 1, 5 };
    static readonly string[] PrizeKey = { "CoinAccount", "PropKill", "CoinAccount", "Propbrust", "DiamondAccount",
        "CoinAccount", "Prop1500", "CoinAccount", "PropShield", "DiamondAccount" };

    /// <summary>The slot the wheel stopped at (slot i ends at 18 + 36 i degrees).</summary>
    static int Slot(Gamblong wheel) => (int)System.Math.Round((wheel.Zhuanpan.transform.localEulerAngles.z - 18) / 36);

    [Fact]
    public void LuckyWheelSpinsTwiceFreeThenForATokenAndPaysTheSlot()
    {
        HomeScene home = HomeTests.FirstLaunch();
        Gamblong wheel = home.Lucky;
        // A fixed seed makes the stopping slot repeat from run to run.
        Random.InitState(7);
        home.Main.ClickLuckyPanel();
        Assert.Equal("2", wheel.FreeTimes.text);

        wheel.FreeClick();
        Assert.Equal("1", wheel.FreeTimes.text);
        // The spin ends between 0.9 and 1.6 s; the reward panel shows only once it stops.
        Host.Run(0.9f);
        Assert.False(wheel.RewardBg.activeSelf);
        Host.Run(0.7f);
        Assert.True(wheel.RewardBg.activeSelf);
        // An angle of 234 degrees gives (234 − 18) / 36 = 6, which pays 1 into Prop1500.
        int slot = Slot(wheel);
        Assert.Equal(Prize[slot].ToString(), wheel.RewardNum.text);
        // The pref equals the prize, so that key held 0 after first launch.
        Assert.Equal(Prize[slot], PlayerPrefs.GetInt(PrizeKey[slot]));
        wheel.ConfirmClick();
        Assert.False(wheel.RewardBg.activeSelf);

        // The second free spin uses the last one; after it the free button hides and the paid draw
        // button shows.
        wheel.FreeClick();
        Host.Run(1.6f);
        Assert.False(wheel.btnFree.gameObject.activeSelf);
        Assert.True(wheel.btnChoujiang.gameObject.activeSelf);

        // No token: the tip's video gives one, which pays for a spin; a second video doubles the prize.
        wheel.ChouJiangClick();
        Assert.True(home.Tip.Bg.activeSelf);
        home.Tip.BtnConfirm.onClick.Invoke();
        // The video gives one draw token, which the next click spends down to 0.
        Assert.Equal("1", wheel.Choujiangbi.text);
        Assert.Equal("Congratulations to you get 1 DrawMoney", Toast(home.Alerts));
        wheel.ChouJiangClick();
        Assert.Equal("0", wheel.Choujiangbi.text);
        Host.Run(1.6f);
        slot = Slot(wheel);
        // Doubling adds the prize again to the same key, then closes the reward panel.
        int before = PlayerPrefs.GetInt(PrizeKey[slot]);
        wheel.ClickDoubleReward();
        Assert.Equal(before + Prize[slot], PlayerPrefs.GetInt(PrizeKey[slot]));
        Assert.False(wheel.RewardBg.activeSelf);
        Assert.StartsWith("Congratulations to you get " + Prize[slot] + " ", Toast(home.Alerts));
        wheel.ClickClose();
        Assert.False(wheel.gameObject.activeSelf);

        // A new day gives two free spins again.
        PlayerPrefs.SetInt("FirstDay", System.DateTime.Now.Day % 28 + 1);
        home.Main.ClickLuckyPanel();
        Assert.Equal("2", wheel.FreeTimes.text);
        Assert.True(wheel.btnFree.gameObject.activeSelf);
    }

    [Fact]
    public void PlaneUpgradeSpendsFragmentsUpToTheCap()
    {
        HomeScene home = HomeTests.FirstLaunch();
        RoleUpgrade up = home.Roles;
        // 103 fragments: the first upgrade costs 3, leaving 100, and the next four spend exactly
        // 100 to reach level 5.
        PlayerPrefs.SetInt("PlaneCount", 103);
        home.Main.ClickRole(0);
        Host.Run(0.1f);
        Assert.Equal("103", up.Havetxt[0].text);
        Assert.Equal("3", up.CostNum[0].text);
        up.ClickUpgrade(0);
        Assert.Equal(100, PlayerPrefs.GetInt("PlaneCount"));
        Assert.Equal(1, PlayerPrefs.GetInt("Role1_Prop1"));
        Assert.Equal("10", up.CostNum[0].text);
        Assert.True(up.Level1[0].activeSelf);
        for (int i = 0; i < 4; i++) up.ClickUpgrade(0);
        Assert.Equal(5, PlayerPrefs.GetInt("Role1_Prop1"));
        Assert.Equal("0", up.Havetxt[0].text);
        // At level 5 the check mark shows and the cost group hides.
        Assert.True(up.duigou[0].activeSelf);
        Assert.False(up.CostNum[0].transform.parent.gameObject.activeSelf);

        // Plane 1 has no fragments, so it stays at 0 and the tip explains the shortage.
        up.ClickUpgrade(1);
        Assert.Equal(0, PlayerPrefs.GetInt("Role1_Prop2"));
        Assert.True(home.Tip.Bg.activeSelf);
        Assert.StartsWith("There is not enough upgrade currency", home.Tip.TipMsg.text);
        up.ClickClose();
        Assert.False(up.gameObject.activeSelf);
    }

    [Fact]
    public void HomeAdRewardsPayAndShowTheirToast()
    {
        HomeScene home = HomeTests.FirstLaunch();
        // The unscripted answer pays 10 diamonds, shown on the label and as the newest Tip(Clone)
        // child.
        home.Main.ClickFreeDiamond();
        Assert.Equal((10, "10"), (PlayerPrefs.GetInt("DiamondAccount"), home.Main.DiamongCount.text));
        Transform tip = home.Alerts.transform.GetChild(home.Alerts.transform.childCount - 1);
        Assert.Equal("Tip(Clone)", tip.name);
        Assert.Equal("Congratulations to you get 10 Diamonds", tip.GetComponent<Text>().text);

        // Too few coins for a building: the video's coins show on the home screen's labels.
        home.Main.LevelUpClick(0);
        // At first launch building 0 costs more coins than are owned, so the tip opens; confirming
        // pays 200 shown on the home label.
        home.Tip.BtnConfirm.onClick.Invoke();
        Assert.Equal(200, PlayerPrefs.GetInt("CoinAccount"));
        Assert.Equal("200", home.Main.CoinCount.text);
        Assert.Equal("Congratulations to you get 200 Coins", Toast(home.Alerts));
    }

    [Fact]
    public void WallAnswerPaysCoinsScaledByCd()
    {
        HomeScene home = HomeTests.FirstLaunch();
        // A successful wall answer with cd 15 pays 300 coins and no diamonds.
        GMGSDK.GMGSDK.SetNextAnswer(true, PushType.GMGWall, AdPlayResultCode.Success, 15);
        home.Main.ClickFreeDiamond();
        Assert.Equal(300, PlayerPrefs.GetInt("CoinAccount"));
        Assert.Equal(0, PlayerPrefs.GetInt("DiamondAccount"));
        Assert.Equal("Congratulations to you get 300 Coins", Toast(home.Alerts));
    }

    [Fact]
    public void FailedVideoPaysNothingAndTellsWhy()
    {
        HomeScene home = HomeTests.FirstLaunch();
        // Each row pairs a failed answer with its toast; a null toast means the child count must
        // not grow.
        var answers = new (PushType push, AdPlayResultCode code, string toast)[]
        {
            (PushType.AD, AdPlayResultCode.AdTodayLimited, "The video has been capped today!"),
            (PushType.AD, AdPlayResultCode.Incomplete, "Video is not completely finished!"),
            (PushType.AD, AdPlayResultCode.VideoDataIsNull, "No Datas"),
            (PushType.AD, AdPlayResultCode.ShouldWaitAdCDSeconds, "Wait 30 seconds to watch"),
            (PushType.AD, AdPlayResultCode.ShouldShowGMGWall, null),
            (PushType.GMGWall, AdPlayResultCode.Incomplete, null),
        };
        foreach (var a in answers)
        {
            int shown = home.Alerts.transform.childCount;
            GMGSDK.GMGSDK.SetNextAnswer(false, a.push, a.code, 30);
            home.Main.ClickFreeDiamond();
            Assert.Equal(a.toast == null ? shown : shown + 1, home.Alerts.transform.childCount);
            if (a.toast != null) Assert.Equal(a.toast, Toast(home.Alerts));
        }
        // No row pays, so diamonds stay at 0.
        Assert.Equal(0, PlayerPrefs.GetInt("DiamondAccount"));
    }
}
