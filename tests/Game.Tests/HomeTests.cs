/*
 * Drives the home screen that HomeScene.Build makes, with the saved state written to PlayerPrefs
 * beforehand and the button handlers called directly. GMGSDK.GMGSDK.Reset and SetNextAnswer script
 * what the ad service answers. Box clocks keep their start time as a DateTime string in
 * PlayerPrefs; a relaunch with a backdated string shows how much time is left. Host.Run moves the
 * clocks and the DOTween animations forward.
 */
using System;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The home screen's jobs (buildings, boxes, paging, settings), driven as a player
/// drives them: the handlers the buttons are wired to, frames for the clocks and animations.</summary>
public class HomeTests
{
    /// <summary>
    /// One frame after Build lets the screen's start-up code read PlayerPrefs and fill the texts.
    /// </summary>
    static HomeScene Launch()
    {
        Host.Reset();
        HomeScene home = HomeScene.Build();
        Host.Frame();
        return home;
    }

    /// <summary>
    /// Clears PlayerPrefs and the SDK to start as a fresh install; it is internal, so other classes
    /// in the test assembly can call it.
    /// </summary>
    internal static HomeScene FirstLaunch()
    {
        PlayerPrefs.DeleteAll();
        GMGSDK.GMGSDK.Reset();
        return Launch();
    }

    /// <summary>Seconds a clock's three texts show.</summary>
    static int Shown(Text h, Text m, Text s) => int.Parse(h.text) * 3600 + int.Parse(m.text) * 60 + int.Parse(s.text);

    /// <summary>Stores a start time the given seconds ago, as the game stores it.</summary>
    static void StoreAgo(string key, double seconds) => PlayerPrefs.SetString(key, DateTime.Now.AddSeconds(-seconds).ToString());

    [Fact]
    public void OpeningTheHomeScreenShowsTheSavedState()
    {
        PlayerPrefs.DeleteAll();
        PlayerPrefs.SetInt("CoinAccount", 500);
        PlayerPrefs.SetInt("DiamondAccount", 40);
        PlayerPrefs.SetInt("Levels0", 2);
        PlayerPrefs.SetInt("Levels3", 1);
        PlayerPrefs.SetInt("PageIsOpen1", 1);
        Host.Reset();
        HomeScene home = HomeScene.Build();
        // The First panel shows until the first frame hides it.
        Assert.True(home.First.gameObject.activeSelf);
        Host.Frame();
        MainPanel main = home.Main;
        Data data = home.Data;

        // With no firstfirst key saved, the launch grants one box and sets the key.
        Assert.Equal(1, PlayerPrefs.GetInt("BoxCount"));
        Assert.Equal(1, PlayerPrefs.GetInt("firstfirst"));
        Assert.True(main.BoxOpen.activeSelf && main.BtnOpenBox.gameObject.activeSelf);
        Assert.False(main.BoxWait1.activeSelf);
        Assert.Equal("500", main.CoinCount.text);
        Assert.Equal("40", main.DiamongCount.text);
        Assert.Equal(2, data.Levels[0]);
        Assert.True(data.Duigou[0].activeSelf);
        // At level 2 building 0 shows its check mark and no upgrade button.
        Assert.False(data.UpBtn[0].activeSelf);
        Assert.True(data.BuildingUP[1].activeSelf && data.BuildPart[0].activeSelf && data.BuildPart[1].activeSelf);
        // Building 3 at level 1 costs 600 to upgrade; building 4 is priced at 10.
        Assert.Equal("600", data.CostTxt[3].text);
        Assert.Equal("10", data.CostTxt[4].text);
        Assert.True(data.UpBtn[4].activeSelf);
        Assert.True(main.IsPageOpen[1]);
        // PageIsOpen1 unlocks page 1 and hides its cover, while page 2 stays locked.
        Assert.False(data.MovePageBg[1].activeSelf);
        Assert.False(main.IsPageOpen[2]);
        Assert.False(main.PushIcon.gameObject.activeSelf);

        Assert.False(home.First.gameObject.activeSelf);
        main.bactTomenu();
        Assert.True(home.First.gameObject.activeSelf);
    }

    [Fact]
    public void PagesMoveAndTheFlightStartsWithThePageShown()
    {
        HomeScene home = FirstLaunch();
        MainPanel main = home.Main;
        var buildingUi = home.Data.Center.GetComponent<DOTweenAnimation>();
        Host.Run(1f);
        Assert.Equal(1f, buildingUi.progress, 3);

        // Two clicks in the same frame move a single 800-wide page, and leaving the first page
        // rewinds the building animation.
        main.RightClick();
        main.RightClick();
        Host.Run(1f);
        Assert.Equal(-800f, main.MovePage.transform.localPosition.x, 3);
        Assert.Equal(0f, buildingUi.progress, 3);
        main.LeftClick();
        Host.Run(1f);
        Assert.Equal(0f, main.MovePage.transform.localPosition.x, 3);
        Assert.Equal(1f, buildingUi.progress, 3);
        // At the first page a left click stays at 0.
        main.LeftClick();
        Host.Run(1f);
        Assert.Equal(0f, main.MovePage.transform.localPosition.x, 3);
        for (int i = 0; i < 5; i++) { main.RightClick(); Host.Run(0.6f); }
        // Five clicks 0.6 s apart stop at -3200, four pages from the first.
        Assert.Equal(-3200f, main.MovePage.transform.localPosition.x, 3);

        main.StartGame();
        // StartGame stores the page shown as CurrentRoles and loads "Level".
        Assert.Equal(5, main.CurrentRoles);
        Assert.Equal("Level", Application.loadedLevelName);
    }

    [Fact]
    public void UpgradingABuildingSpendsPlaysTheHammerAndOpensTheNextPage()
    {
        PlayerPrefs.DeleteAll();
        PlayerPrefs.SetInt("CoinAccount", 300);
        PlayerPrefs.SetInt("DiamondAccount", 30);
        PlayerPrefs.SetInt("Levels1", 2);
        PlayerPrefs.SetInt("Levels2", 2);
        PlayerPrefs.SetInt("Levels3", 3);
        PlayerPrefs.SetInt("Levels4", 2);
        HomeScene home = Launch();
        MainPanel main = home.Main;
        Data data = home.Data;

        main.LevelUpClick(0);
        // Upgrading building 0 from level 0 costs 100 coins (300 to 200), sets its next cost to
        // 200 and shows the hammer.
        Assert.Equal(200, PlayerPrefs.GetInt("CoinAccount"));
        Assert.Equal("200", main.CoinCount.text);
        Assert.Equal(1, PlayerPrefs.GetInt("Levels0"));
        Assert.Equal("200", data.CostTxt[0].text);
        Assert.True(main.CHUIZI.activeSelf && data.BuildPart[0].activeSelf);
        Assert.False(data.BuildingUP[0].activeSelf);
        main.LevelUpClick(4);
        // While the hammer plays, a second upgrade leaves building 4 at level 2; 1.6 s later the
        // first upgrade's building appears at full scale.
        Assert.Equal(2, data.Levels[4]);
        Host.Run(1.6f);
        Assert.True(data.BuildingUP[0].activeSelf);
        Assert.Equal(Vector3.one, data.BuildingUP[0].transform.localScale);

        main.LevelUpClick(4);
        // The 30 diamonds are spent on building 4's last level, which swaps BuildingUP[21] for
        // [22].
        Assert.Equal(0, PlayerPrefs.GetInt("DiamondAccount"));
        Assert.True(data.Duigou[4].activeSelf);
        Assert.False(data.UpBtn[4].activeSelf);
        Host.Run(1.1f);
        Assert.True(data.BuildingUP[22].activeSelf);
        Assert.False(data.BuildingUP[21].activeSelf);

        main.LevelUpClick(0);
        Assert.Equal(0, PlayerPrefs.GetInt("CoinAccount"));
        Assert.True(data.Duigou[0].activeSelf);
        Assert.True(main.IsPageOpen[1]);
        // Building 0's last upgrade, 200 coins, opens page 1 and saves PageIsOpen1.
        Assert.Equal(1, PlayerPrefs.GetInt("PageIsOpen1"));
        Assert.False(data.MovePageBg[1].activeSelf);
        Host.Run(1.1f);

        main.LevelUpClick(5);
        // With 0 coins building 5 stays at level 0 and the tip asks for gold coins.
        Assert.Equal(0, data.Levels[5]);
        Assert.True(home.Tip.Bg.activeSelf);
        Assert.Contains("Gold coin", home.Tip.TipMsg.text);
    }

    [Fact]
    public void TheTimedBoxCountsDownAndOpensFreeByAdOrWhenTheClockEnds()
    {
        PlayerPrefs.DeleteAll();
        GMGSDK.GMGSDK.Reset();
        // firstfirst is already set, so the launch grants no box and BoxCount stays 3.
        PlayerPrefs.SetInt("firstfirst", 1);
        PlayerPrefs.SetInt("BoxCount", 3);
        HomeScene home = Launch();
        MainPanel main = home.Main;
        main.BoxClick();
        Assert.True(home.Box.BoxWait2.activeSelf);
        Assert.False(home.Box.BoxWait3.activeSelf);

        main.ClickOpen();
        // ClickOpen starts a three-hour clock, which shows 02:59:59 and counts down one a second.
        Assert.Equal("02:59:59", main.UPhour.text + ":" + main.UpMinitus.text + ":" + main.Upseconds.text);
        Assert.True(main.Upclock.activeSelf && main.BtnFreeOpen.gameObject.activeSelf);
        Assert.False(main.BtnOpenBox.gameObject.activeSelf);
        Host.Run(2f);
        Assert.Equal("02:59:57", main.UPhour.text + ":" + main.UpMinitus.text + ":" + main.Upseconds.text);
        // An incomplete ad opens nothing: BoxCount stays 3 and the clock runs on.
        GMGSDK.GMGSDK.SetNextAnswer(false, PushType.AD, AdPlayResultCode.Incomplete, 0);
        main.ClickFreeOpenBox(0);
        Assert.Equal(3, PlayerPrefs.GetInt("BoxCount"));
        Assert.True(main.Upclock.activeSelf);
        main.ClickFreeOpenBox(0);
        // Reset leaves no answer queued for the second try, which opens the box: BoxCount 3 to 2,
        // and box 0 shows after a second.
        Assert.Equal(2, PlayerPrefs.GetInt("BoxCount"));
        Assert.False(main.Upclock.activeSelf || home.Box.BoxWait2.activeSelf);
        Host.Run(1f);
        Assert.True(home.BoxDown.ThreeBox[0].gameObject.activeInHierarchy);

        // Relaunched two seconds before the clock started at the next ClickOpen ends.
        main.ClickOpen();
        // Backdating beforeTime to 3 hours less 2 seconds leaves 1 to 3 seconds on the relaunch.
        StoreAgo("beforeTime", 3 * 3600 - 2);
        home = Launch();
        main = home.Main;
        int left = Shown(main.UPhour, main.UpMinitus, main.Upseconds);
        Assert.InRange(left, 1, 3);
        Assert.True(main.Upclock.activeSelf);
        Host.Run(left);
        Assert.Equal("00:00:00", main.UPhour.text + ":" + main.UpMinitus.text + ":" + main.Upseconds.text);
        Host.Run(1f);
        // One second after 00:00:00 the clock hides and the open-now button shows.
        Assert.True(main.BtnOpenimmediatly.gameObject.activeSelf);
        Assert.False(main.Upclock.activeSelf);

        main.ClickOpenImmediate(0);
        // Opening now takes a box (2 to 1) and brings back the plain open button.
        Assert.Equal(1, PlayerPrefs.GetInt("BoxCount"));
        Assert.True(main.BtnOpenBox.gameObject.activeSelf && main.BoxOpen.activeSelf);
        Assert.False(main.BoxWait1.activeSelf);
        Host.Run(1f);
        Assert.True(home.BoxDown.ThreeBox[0].gameObject.activeInHierarchy);
    }

    [Fact]
    public void TheFreeBoxesOpenNowAndTheirClocksSurviveARelaunch()
    {
        HomeScene home = FirstLaunch();
        MainPanel main = home.Main;
        // A fresh launch starts a 6-hour left clock and a 24-hour right clock, seen one second in.
        Assert.Equal(6 * 3600 - 1, Shown(main.Lefthour, main.LeftMinutes, main.Leftseconds));
        Assert.Equal(24 * 3600 - 1, Shown(main.Righthour, main.RightMinutes, main.Rightseconds));

        StoreAgo("openingGameLeft", 6 * 3600 + 5);
        StoreAgo("openingGameRight", 24 * 3600 + 5);
        home = Launch();
        main = home.Main;
        Assert.True(main.BtnLeftOpen.activeSelf && main.BtnRightOpen.activeSelf);
        // Start times 5 s past each clock's length show both open buttons instead of the clocks.
        Assert.False(main.LeftClock.activeSelf || main.RightClock.activeSelf);

        main.LeftImmediaClick(0);
        Assert.True(main.LeftClock.activeSelf);
        Assert.False(main.BtnLeftOpen.activeSelf);
        Host.Run(1f);
        Assert.Equal(6 * 3600 - 2, Shown(main.Lefthour, main.LeftMinutes, main.Leftseconds));
        Assert.True(home.BoxDown.ThreeBox[1].gameObject.activeInHierarchy);
        main.RightImmediaClick(0);
        Assert.True(main.RightClock.activeSelf);
        Assert.False(main.BtnRightOpen.activeSelf);
        Host.Run(1f);
        Assert.Equal(24 * 3600 - 2, Shown(main.Righthour, main.RightMinutes, main.Rightseconds));
        Assert.True(home.BoxDown.ThreeBox[2].gameObject.activeInHierarchy);
        // Opening a free box restarts its clock and saves the current time as its start.
        Assert.InRange((DateTime.Now - Convert.ToDateTime(PlayerPrefs.GetString("openingGameLeft"))).TotalSeconds, 0, 2);
        Assert.InRange((DateTime.Now - Convert.ToDateTime(PlayerPrefs.GetString("openingGameRight"))).TotalSeconds, 0, 2);

        StoreAgo("openingGameLeft", 3600);
        StoreAgo("openingGameRight", 7200);
        home = Launch();
        main = home.Main;
        // Started one and two hours ago, the clocks show 5 and 22 hours left, within 2 seconds.
        Assert.InRange(Shown(main.Lefthour, main.LeftMinutes, main.Leftseconds), 5 * 3600 - 2, 5 * 3600);
        Assert.InRange(Shown(main.Righthour, main.RightMinutes, main.Rightseconds), 22 * 3600 - 2, 22 * 3600);
        Assert.True(main.LeftClock.activeSelf && main.RightClock.activeSelf);
        Assert.False(main.BtnLeftOpen.activeSelf || main.BtnRightOpen.activeSelf);
    }

    [Fact]
    public void OpeningABoxPaysCoinsThenDiamondsThenAnItem()
    {
        HomeScene home = FirstLaunch();
        BoxDownPanel box = home.BoxDown;
        // Each ClickBox on box 2 pays the next reward: coins, then diamonds, then items.
        box.InitInfoma(2);
        Host.Run(1f);
        Assert.Equal(0, PlayerPrefs.GetInt("CoinAccount"));
        box.ClickBox();
        Host.Run(2f);
        Assert.True(box.Reward.activeSelf);
        int coins = int.Parse(box.rewardcount.text);
        // The coin reward is 1200 or 1500, shown with rewardSprites[0] and saved to CoinAccount.
        Assert.Contains(coins, new[] { 1200, 1500 });
        Assert.Same(box.rewardSprites[0], box.rewardImage.sprite);
        Assert.Equal(coins, PlayerPrefs.GetInt("CoinAccount"));
        Assert.Equal(coins.ToString(), box.CoinCount.text);

        box.ClickBox();
        Host.Run(3f);
        int diamonds = int.Parse(box.rewardcount.text);
        // The diamond reward is 60 or 80, shown with rewardSprites[1].
        Assert.Contains(diamonds, new[] { 60, 80 });
        Assert.Same(box.rewardSprites[1], box.rewardImage.sprite);
        Assert.Equal(diamonds, PlayerPrefs.GetInt("DiamondAccount"));
        Assert.Equal(diamonds.ToString(), box.DiaCount.text);

        box.ClickBox();
        Host.Run(3f);
        int items = int.Parse(box.rewardcount.text);
        Assert.Contains(items, new[] { 8, 10 });
        // The 8 or 10 items are split over four saved counts whose sum is checked.
        Assert.Equal(items, PlayerPrefs.GetInt("PlaneCount") + PlayerPrefs.GetInt("MangetCount") +
            PlayerPrefs.GetInt("DoubleCount") + PlayerPrefs.GetInt("choujiangbi"));

        box.ClickBox();
        // The fourth click hides box 2 and rewinds the box animation to 0.
        Assert.False(box.ThreeBox[2].gameObject.activeSelf);
        Host.Run(3f);
        Assert.Equal(0f, box.BoxP.GetComponent<DOTweenAnimation>().progress);
    }

    [Fact]
    public void SettingsMuteAndUnmuteAndKeepTheirState()
    {
        HomeScene home = FirstLaunch();
        settingPanel settings = home.Settings;
        Musicmanager music = home.Music;
        home.Main.SettingClick();
        settings.ClickMusic();
        settings.ClickSound();
        // Muting sets both the AudioSource's mute and the manager's flag; index 1 of each sprite
        // pair is the muted look, index 0 the unmuted one.
        Assert.True(music.BtnMusic.mute && music.IsMusicMute && music.BtnSound.mute && music.IsSoundMute);
        Assert.Same(settings.ImageMusic[1], settings.MusicBtn.GetComponent<Image>().sprite);
        Assert.Same(settings.ImageSound[1], settings.Soundbtn.GetComponent<Image>().sprite);
        settings.ClickMusic();
        Assert.False(music.BtnMusic.mute || music.IsMusicMute);
        Assert.Same(settings.ImageMusic[0], settings.MusicBtn.GetComponent<Image>().sprite);

        settings.Clickback();
        Host.Run(0.5f);
        Assert.Equal(-885f, settings.transform.localPosition.x);
        // Going back slides the panel to x -885 and fades the backdrop to alpha 0.4 within 0.5 s.
        Assert.Equal(0.4f, settings.BG.color.a, 3);

        // A flight and back: the manager kept from the first visit holds the state the home
        // screen's settings panel shows when it opens again.
        home.Main.StartGame();
        Application.LoadLevel("Start");
        settings = HomeScene.Build().Settings;
        Host.Frame();
        // The new home screen finds the first Musicmanager still as instance, so sound stays muted
        // and music unmuted, as its icons show.
        Assert.Same(music, Musicmanager.instance);
        Assert.True(music.IsSoundMute && music.BtnSound.mute);
        Assert.Same(settings.ImageSound[1], settings.Soundbtn.GetComponent<Image>().sprite);
        Assert.Same(settings.ImageMusic[0], settings.MusicBtn.GetComponent<Image>().sprite);
    }
}
