/*
 * Drives the title, upgrade, logo and pause scenes by sending each button's handler name through
 * Click, then reads back PlayerPrefs, label text, sprite names, positions and the loaded level
 * name. Host.Reset builds a fresh host, but PlayerPrefs persist until DeleteAll, so several tests
 * keep prefs across a reset to carry state from one scene to the next. Host.Run advances simulated
 * seconds, which lets fades and slides finish before the asserts read positions or levels.
 */
using System;
using UnityEngine;
using Xunit;
using static MenuScene;

/// <summary>The older NGUI title and upgrade menu, driven through the handlers its buttons send.</summary>
public class MenuTests
{
    /// <summary>
    /// Reads the UILabel text on a label object, which is how prices, counts and captions are
    /// checked.
    /// </summary>
    static string Text(GameObject label) => label.GetComponent<UILabel>().text;
    /// <summary>
    /// Reads the UISprite name, which tells which icon, background or toggle image a component
    /// shows.
    /// </summary>
    static string Sprite(Component c) => c.GetComponent<UISprite>().spriteName;

    [Fact]
    public void FirstLaunchStoresTheLanguageAndFillsOnlyMissingDefaults()
    {
        foreach ((SystemLanguage language, int font) in new[] { (SystemLanguage.English, 0), (SystemLanguage.Chinese, 1), (SystemLanguage.Japanese, 2) })
        {
            // Each language gets a fresh host and empty prefs, so the stored font index comes only
            // from that one launch.
            Host.Reset();
            PlayerPrefs.DeleteAll();
            // Two keys are preset so the first launch can be seen to fill only absent defaults:
            // these keep 7 and 20 while the others get defaults.
            PlayerPrefs.SetInt("player02Level", 7);
            PlayerPrefs.SetFloat("ciliTimeMax", 20f);
            Title(language);
            Assert.Equal(font, PlayerPrefs.GetInt("font"));
        }
        // Only the last pass, the Japanese one, leaves these prefs, so they are its defaults
        // beside the two preset values.
        Assert.Equal((1, 7, 1), (PlayerPrefs.GetInt("player01Level"), PlayerPrefs.GetInt("player02Level"), PlayerPrefs.GetInt("scoreLevelMax")));
        Assert.Equal((2f, 20f, 10f), (PlayerPrefs.GetFloat("speedUpTimeMax"), PlayerPrefs.GetFloat("ciliTimeMax"), PlayerPrefs.GetFloat("superBulletTimeMax")));
    }

    [Fact]
    public void ScenesChangeOnlyOnceTheFadeIsOpaqueWithTheSoundOff()
    {
        Host.Reset();
        PlayerPrefs.DeleteAll();
        BlackAll logo = Logo();
        // At 3 s the fade has not begun; by 3.1 s it is in loadStart with volume at 0 and no level
        // loaded, and 0.5 s later Start is loaded.
        Host.Run(3f);
        Assert.Equal(BlackAll.type.none, logo._type);
        Host.Run(0.1f);
        Assert.Equal((BlackAll.type.loadStart, 0f, ""), (logo._type, AudioListener.volume, Application.loadedLevelName));
        Host.Run(0.5f);
        Assert.Equal("Start", Application.loadedLevelName);

        // Each row gives a button, the handler its click sends, and the level that should be
        // loaded once the fade ends.
        var clicks = new (Func<Component> button, string message, string level)[]
        {
            (() => Title().Start, "OnClick", "Level"),
            (() => Upgrade().MenuButtons, "OnRestartButtonClick", "Level"),
            (() => Upgrade().MenuButtons, "OnMenuButtonClick", "Start"),
            (() => Title().Options, "OnUpgradeClick", "Menu"),
            (() => PausePanel(), "OnStartClick", "Level"),
        };
        foreach (var c in clicks)
        {
            Host.Reset();
            Component button = c.button();
            // Half a second lets the scene's entry settle before the click.
            Host.Run(0.5f);
            Click(button, c.message, 0.3f);
            // 0.3 s after the click the sound is already off but no level has loaded; 0.2 s more
            // and the target level is in.
            Assert.Equal((0f, ""), (AudioListener.volume, Application.loadedLevelName));
            Host.Run(0.2f);
            Assert.Equal(c.level, Application.loadedLevelName);
        }
    }

    [Fact]
    public void ShopSellsAnUpgradeOnOkAndSendsTheShortPlayerToGetMore()
    {
        Host.Reset();
        PlayerPrefs.DeleteAll();
        // 10000 screws cover the 300 fire upgrade and the speed-up but not a second speed-up:
        // 10000 − 300 = 9700, and 9700 − 1700 shows the speed-up costs 8000.
        PlayerPrefs.SetInt("screw", 10000);
        Title(SystemLanguage.Chinese);
        // This reset keeps the prefs from the Chinese launch, so the upgrade scene's labels use
        // the Chinese font.
        Host.Reset();
        MenuScene m = Upgrade();
        WarningTransform dialog = m.Warning.GetComponent<WarningTransform>();
        Click(m.MenuButtons, "OnShopButtonClick", 0.6f);
        // The shop has slid down to y 0 within 0.6 s.
        Assert.Equal(0f, m.Shop.transform.position.y, 3);
        Assert.Equal(("300", "01", "升级", "Chinese"), (Text(m.Level01.needMoneyLabel), Text(m.Level01.countLabel), Text(m.Level01.buttonLabel), m.Level01.buttonLabel.GetComponent<UILabel>().font.name));
        Click(m.ShopButtons, "OnBatteryButtonClick", 0.3f);
        Assert.Equal(4f, m.Group.transform.position.x, 3);
        Click(m.ShopButtons, "OnItemButtonClick", 0.3f);
        Assert.Equal(0f, m.Group.transform.position.x, 3);

        Click(m.Level01, "OnFireUpgradeClick", 0.5f);
        // The upgrade opens the dialog in state 2 with a buy pending; OK spends 300, raises
        // player01Level to 2, shows "02" and returns the dialog to 0.
        Assert.Equal((2, true), (dialog.state, GameManager.iWantToBuy));
        Click(m.Warning, "OnOKButtonClick", 1f);
        Assert.Equal((0, 9700, 2, "02"), (dialog.state, PlayerPrefs.GetInt("screw"), PlayerPrefs.GetInt("player01Level"), Text(m.Level01.countLabel)));
        Click(m.SpeedUp, "OnFireUpgradeClick", 0.5f);
        Click(m.Warning, "OnOKButtonClick", 1f);
        // The speed-up raises speedUpTimeMax from its default 2 to 4.
        Assert.Equal((1700, 4f), (PlayerPrefs.GetInt("screw"), PlayerPrefs.GetFloat("speedUpTimeMax")));
        Click(m.Level01, "OnFireUpgradeClick", 0.5f);
        // Cancel closes the dialog without spending.
        Click(dialog, "OnCancelButtonClick", 1f);
        Assert.Equal((0, 1700), (dialog.state, PlayerPrefs.GetInt("screw")));

        Click(m.SpeedUp, "OnFireUpgradeClick", 0.5f);
        // With 1700 left the speed-up is refused in the notEnough state; its OK buys nothing and
        // moves the group to x 4, the battery tab's position.
        Assert.Equal(warningState.state.notEnough, m.Warning._state);
        Click(m.Warning, "OnOKButtonClick", 0.5f);
        Assert.Equal((0, 1700, 4f), (m.ShopButtons.state, PlayerPrefs.GetInt("screw"), PlayerPrefs.GetFloat("speedUpTimeMax")));
        Assert.Equal(4f, m.Group.transform.position.x, 3);

        // The C key erases no progress.
        Input.Press("c");
        // One frame with C held, then released.
        Host.Frame();
        Input.Release("c");
        Assert.Equal((1700, 2), (PlayerPrefs.GetInt("screw"), PlayerPrefs.GetInt("player01Level")));
    }

    [Fact]
    public void SecondCharacterIsBoughtThenChosenAndTheMenuFollows()
    {
        Host.Reset();
        PlayerPrefs.DeleteAll();
        PlayerPrefs.SetInt("screw", 10000);
        MenuScene m = Title();
        Character02State second = m.Character02;
        // This handler opens the character panel, where the second character's select button
        // starts with its collider off.
        Click(m.Options, "OnGameCenterClick", 0.6f);
        Assert.False(second.player02Button.GetComponent<Collider>().enabled);
        Click(second, "OnBuyButtonClick", 0.5f);
        // At 10000 the buy fails: the player warning shows in state 2, nothing is spent, the
        // character stays locked and OK is disabled.
        Assert.Equal((2, 10000, 0, false), (m.PlayerWarning.state, PlayerPrefs.GetInt("screw"), PlayerPrefs.GetInt("player02State"), second.OkButton.GetComponent<Collider>().enabled));

        PlayerPrefs.SetInt("screw", 18000);
        // 18000 is spent down to 0, unlocking the character, enabling its select button and hiding
        // the buy group.
        Click(second, "OnBuyButtonClick");
        Assert.Equal((0, 1, true, false), (PlayerPrefs.GetInt("screw"), PlayerPrefs.GetInt("player02State"), second.player02Button.GetComponent<Collider>().enabled, second.player02BuyGroup.activeSelf));
        Click(m.Select, "OnPlayer02Click");
        // Choosing it stores playerSwitch 1, swaps icon and background, and hides the tap hint.
        Assert.Equal((1, "Player02Normal", "BG01", false), (PlayerPrefs.GetInt("playerSwitch"), Sprite(m.Icon), Sprite(m.Background), m.Select.player02Tap.activeSelf));

        Click(m.Options, "OnUpgradeClick", 1f);
        Assert.Equal("Menu", Application.loadedLevelName);
        m = Upgrade();
        // One frame into the upgrade scene, the state panel shown follows playerSwitch.
        Host.Frame();
        Assert.Equal((false, true), (m.States.playerState01.activeSelf, m.States.playerState02.activeSelf));
    }

    [Fact]
    public void NextDayLoginContinuesTheStreakAndPaysItsReward()
    {
        Host.Reset();
        PlayerPrefs.DeleteAll();
        DateTime yesterday = DateTime.Now.AddDays(-1), today = DateTime.Now;
        // Dates are stored as month × 100 + day, so 3 May is 503; "mouth" holds the month alone.
        PlayerPrefs.SetInt("together", yesterday.Month * 100 + yesterday.Day);
        PlayerPrefs.SetInt("mouth", yesterday.Month);
        PlayerPrefs.SetInt("state", 3);
        MenuScene m = Title();
        GameObject reward = m.Daily.rewardButton, lastDay = m.Streak.days[7];
        Host.Run(1.5f);
        // A login the day after streak day 3 moves state to 4, stores today, and turns the day-4
        // tile to state 1.
        Assert.Equal((4, today.Month * 100 + today.Day, 1), (PlayerPrefs.GetInt("state"), PlayerPrefs.GetInt("together"), m.Streak.days[4].GetComponent<EveryDaySpriteSwitch>().state));
        // After 1.5 s the last-day tile sits at x 1.3 and the reward button at y 1; collecting
        // pays 400 screws and moves them to 4.5 and 0.
        Assert.Equal((1.3f, 1f), (lastDay.transform.position.x, reward.transform.position.y));

        Click(m.Daily, "OnGetRewardButtonClick", 2.5f);
        Assert.Equal((400, 4.5f, 0f), (PlayerPrefs.GetInt("screw"), lastDay.transform.position.x, reward.transform.position.y));

        // A return in another month after a gap starts the streak again at day 1.
        Host.Reset();
        // Prefs survive this reset; only the stored date and month change, so the state 4 from
        // above drops to 1.
        DateTime before = today.AddMonths(-2);
        PlayerPrefs.SetInt("together", before.Month * 100 + 1);
        PlayerPrefs.SetInt("mouth", before.Month);
        Title();
        Host.Frame();
        Assert.Equal(1, PlayerPrefs.GetInt("state"));
    }

    [Fact]
    public void ResetWarningBlocksStartAndOkErasesEverythingAndQuits()
    {
        Host.Reset();
        PlayerPrefs.DeleteAll();
        PlayerPrefs.SetInt("screw", 5000);
        MenuScene m = Title();
        WarningTransform dialog = m.TrashWarning.GetComponent<WarningTransform>();
        Collider start = m.Start.GetComponent<Collider>();
        Click(m.Trash, "OnClick", 0.5f);
        // The open dialog turns Start's collider off; cancel turns it back on, keeps the 5000
        // screws and requests no quit.
        Assert.Equal((2, false), (dialog.state, start.enabled));
        Click(m.TrashWarning, "OnCancleClick", 1f);
        Assert.Equal((0, true, 5000, false), (dialog.state, start.enabled, PlayerPrefs.GetInt("screw"), Application.quitRequested));

        Click(m.Trash, "OnClick", 0.5f);
        // OK deletes the stored keys and requests quit.
        Click(m.TrashWarning, "OnOkClick");
        Assert.Equal((false, false, true), (PlayerPrefs.HasKey("screw"), PlayerPrefs.HasKey("player01Level"), Application.quitRequested));
    }

    [Fact]
    public void FreeOffersOpenTheirLinksAndPayOnce()
    {
        Host.Reset();
        PlayerPrefs.DeleteAll();
        MenuScene m = Title();
        // This backdrop's collider is enabled while the offers panel is open.
        Collider backdrop = GameObject.Find("BlackGround01").GetComponent<Collider>();
        Click(m.Free, "OnClick", 0.6f);
        Assert.Equal((0f, true, true), (m.Offers.transform.position.y, backdrop.enabled, m.Offers.getMoneys[2].activeSelf));

        // Each offer clicked twice: six links open, but the screws total 3000 and every badge
        // hides after its offer first pays.
        for (int i = 0; i < 2; i++)
            foreach (string offer in new[] { "OnfacebookButtonClick", "OnTwitterButtonClick", "OnRewiveButtonClick" })
                Click(m.Offers, offer);
        Assert.Equal((3000, 6), (PlayerPrefs.GetInt("screw"), Application.openedURLs.Count));
        Assert.DoesNotContain(m.Offers.getMoneys, badge => badge.activeSelf);
        Click(m.News, "OnFlightFightButtonClick");
        Click(m.FlightFight, "OnClick");
        // Index 7 means two more links follow the six offers.
        Assert.Equal(m.FlightFight.url, Application.openedURLs[7]);
    }

    [Fact]
    public void OptionsSlideTheirButtonsOutAndBackAndTheAudioButtonTogglesPause()
    {
        Host.Reset();
        PlayerPrefs.DeleteAll();
        MenuScene m = Title();
        Transform audio = m.Options.audioButton.transform, trash = m.Options.trashButton.transform;
        // The first click slides audio to y −1.7 and trash to −1 in 0.4 s; the second returns both
        // to −3.5.
        Click(m.Options, "OnOptionClick", 0.4f);
        Assert.Equal((-1.7f, -1f), (audio.position.y, trash.position.y));
        Click(m.Options, "OnOptionClick", 0.4f);
        Assert.Equal((-3.5f, -3.5f), (audio.position.y, trash.position.y));
        Click(m.Options, "OnGameCenterClick", 0.6f);
        Assert.Equal(0f, m.Characters.transform.position.y, 3);

        // Each click flips AudioListener.pause and swaps the sprite between Audio and AudioX.
        Click(m.Audio, "OnClick");
        Assert.Equal((true, "AudioX"), (AudioListener.pause, Sprite(m.Audio)));
        Click(m.Audio, "OnClick");
        Assert.Equal((false, "Audio"), (AudioListener.pause, Sprite(m.Audio)));
    }
}
