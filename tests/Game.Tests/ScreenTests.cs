using DG.Tweening;
using UnityEngine;
using Xunit;

/// <summary>The flight level's screens: pause, skills, boosts, death, revive, game over and the result tally.</summary>
public class ScreenTests
{
    // A missile reaches the ship.
    static void Hit(LevelScene level) => LevelScene.Touch(level.Ship, (GameObject)Object.Instantiate(level.BossBullet));

    [Fact]
    public void PauseStopsTimeAndThePanelResumesRestartsLeavesAndMutes()
    {
        LevelScene level = LevelScene.Fly();
        Host.Run(0.6f);
        level.Ui.PauseClick();
        Assert.True(level.PausePanel.gameObject.activeSelf);
        Host.Frame();
        Assert.Equal(1f, Time.timeScale);
        Host.Run(0.5f);
        Assert.Equal(0f, Time.timeScale);
        // The dimmer full, time stands: the distance no longer grows.
        float distance = GameManager.mi;
        Host.Run(1f);
        Assert.Equal(distance, GameManager.mi);

        // Music mutes the music alone; sound pauses all the audio.
        PausePanel panel = level.PausePanel;
        panel.MusicCLick();
        Assert.Equal((true, false), (level.Music.BtnMusic.mute, AudioListener.pause));
        panel.SoundClick();
        Assert.Equal((true, true, false, true, false, true), (level.Music.IsMusicMute, level.Music.IsSoundMute,
            panel.musicOn.activeSelf, panel.musicOff.activeSelf, panel.soundOn.activeSelf, panel.soundoff.activeSelf));
        panel.MusicCLick();
        Assert.Equal((false, true, false, true), (level.Music.IsMusicMute, panel.musicOn.activeSelf, panel.musicOff.activeSelf, AudioListener.pause));
        panel.SoundClick();
        panel.SetInit();
        Assert.Equal((false, false, true), (level.Music.BtnMusic.mute, AudioListener.pause, panel.soundOn.activeSelf));

        panel.BackClick();
        Host.Frame();
        Assert.Equal((1f, false), (Time.timeScale, panel.gameObject.activeSelf));
        Host.Run(0.5f);
        Assert.True(GameManager.mi > distance);

        // Restart fades out and loads the level again; from the level built anew, the menu button leaves it.
        level.Ui.PauseClick();
        Host.Run(0.5f);
        level.PausePanel.RestartClick();
        Host.Run(0.5f);
        Assert.Equal("Level", Application.loadedLevelName);

        Host.Reset();
        level = LevelScene.Build();
        Host.Run(0.6f);
        level.Ui.PauseClick();
        level.PausePanel.menuClick();
        Host.Frame();
        Assert.Equal("Start", Application.loadedLevelName);
        Assert.True(level.Ui == null);
    }

    [Fact]
    public void ShieldAndMedalSpendTheStockOrOfferAnAdThatGivesOne()
    {
        LevelScene level = LevelScene.Fly(() =>
        {
            PlayerPrefs.SetInt("PropShield", 1);
            PlayerPrefs.SetInt("PropKill", 1);
        });
        Host.Run(0.6f);
        Gameui ui = level.Ui;
        Assert.Equal(("1", "1"), (ui.shieldtxt.text, ui.KillTxt.text));

        ui.ShieldCLIck(-6);
        Assert.True(level.Ship.GetComponent<PlayerStart>().ShieldOBj.activeSelf);
        Assert.Equal((0, "0"), (PlayerPrefs.GetInt("PropShield"), ui.shieldtxt.text));

        DiRenLifes enemy = PoolManager.Pools["My"].Spawn(level.Enemies[0], Vector3.zero, Quaternion.identity).GetComponent<DiRenLifes>();
        ui.BoomClick(-7);
        Assert.True(level.SkillEffect.gameObject.activeSelf);
        Host.Frame();
        Assert.False(enemy.gameObject.activeSelf);
        Assert.Equal((0, "0"), (PlayerPrefs.GetInt("PropKill"), ui.KillTxt.text));

        // None left: play pauses and the offer opens; its ad gives one medal, told by the level's
        // toast, and play goes on.
        ui.BoomClick(-7);
        Assert.True(ui.TipPP.activeSelf);
        Host.Run(0.5f);
        Assert.Equal(0f, Time.timeScale);
        ui.TipConfirmCLick();
        Assert.Equal((1, "1", false), (PlayerPrefs.GetInt("PropKill"), ui.KillTxt.text, ui.TipPP.activeSelf));
        Assert.Equal("Congratulations on getting 1 Death medal", PanelTests.Toast(level.Tip.alertTips));
        Host.Frame();
        Assert.Equal(1f, Time.timeScale);

        // Closing the offer goes on without one.
        ui.ShieldCLIck(-6);
        Host.Run(0.5f);
        ui.TipCloseClick();
        Host.Frame();
        Assert.Equal((1f, 0, false), (Time.timeScale, PlayerPrefs.GetInt("PropShield"), ui.TipPP.activeSelf));
    }

    [Fact]
    public void OwnedBoostsShowForTwoSecondsAndATapDashesShortOrLong()
    {
        LevelScene level = LevelScene.Fly(() =>
        {
            PlayerPrefs.SetInt("Prop1500", 1);
            PlayerPrefs.SetInt("Prop3000", 2);
        });
        GmaeBoxAnimation boosts = level.Boxes;
        Assert.True(boosts.Btn500.gameObject.activeSelf && boosts.Btn1000.gameObject.activeSelf);
        Host.Run(0.6f);
        PlayerSpeedUp speed = level.Ship.GetComponent<PlayerSpeedUp>();

        // The one boost owned is spent by one tap: its button goes at once.
        boosts.shortBtnPress();
        Assert.Equal((0, 1, true, false), (PlayerPrefs.GetInt("Prop1500"), speed.state, level.Notices.isSprint, boosts.Btn500.gameObject.activeSelf));
        Host.Run(1.5f);
        Assert.False(boosts.Btn500.gameObject.activeSelf || boosts.Btn1000.gameObject.activeSelf);
        Host.Run(3f);
        Assert.Equal((1, 5f), (speed.state, GameManager.speedUp));
        Host.Run(1.5f);
        Assert.Equal(0, speed.state);

        boosts.LongBtnPress();
        Assert.Equal(1, PlayerPrefs.GetInt("Prop3000"));
        Host.Run(9.5f);
        Assert.Equal(1, speed.state);
        Host.Run(1.5f);
        Assert.Equal(0, speed.state);
    }

    [Fact]
    public void DeathEndsTheRunAndAMedalOrAnAdBringsANewShipInWithADash()
    {
        LevelScene level = LevelScene.Fly(() =>
        {
            PlayerPrefs.SetInt("PropResurrect", 1);
        });
        Host.Run(1f);
        Hit(level);
        Host.Frame();
        Assert.True(GameManager.isGameOver);
        Assert.Null(level.Ship);
        Assert.NotNull(GameObject.Find("RoleDie"));
        Assert.Same(level.Music.soundMu[6], level.Music.BtnSound.clip);

        // The death animation done, the medal is offered and time stops; let go by, the offer opens
        // the game-over panel with the medal still owned: distance, coins, best, new record.
        Host.Run(1.5f);
        Assert.True(level.Ui.Revivemedal.GetComponent<DOTweenAnimation>().isPlaying);
        Assert.Equal((0f, false), (Time.timeScale, level.GameOver.gameObject.activeSelf));
        Host.Run(3f);
        gameoverui over = level.GameOver;
        string distance = ((int)GameManager.mi).ToString();
        Assert.Equal((true, 1, 0f), (over.gameObject.activeSelf, PlayerPrefs.GetInt("PropResurrect"), Time.timeScale));
        Assert.Equal((distance, "0", distance, true), (over.Score.text, over.AddCoin.text, over.BestScore.text, over.newrecord.activeSelf));
        Assert.Equal(distance, PlayerPrefs.GetInt("bestDistance").ToString());

        over.FreeRelive();
        Assert.Equal((-5, false, false), (GMGSDK.GMGSDK.LastAdPosition, over.gameObject.activeSelf, GameManager.isGameOver));
        Assert.Equal(1, level.Ship.GetComponent<PlayerSpeedUp>().state);

        // The next offer taken: the medal is spent, and the offer, when it ends, opens nothing.
        Host.Run(1f);
        Hit(level);
        Host.Run(1.5f);
        level.Ui.ReliveClick();
        Assert.Equal((0, false, 1), (PlayerPrefs.GetInt("PropResurrect"), GameManager.isGameOver, level.Ship.GetComponent<PlayerSpeedUp>().state));
        Host.Frame();
        Assert.Equal(1f, Time.timeScale);
        Host.Run(3f);
        Assert.False(over.gameObject.activeSelf);

        // With no medal left the next death opens the game-over panel at once.
        Hit(level);
        Host.Run(1f);
        Assert.True(over.gameObject.activeSelf);
    }

    [Fact]
    public void ResultCountsUpTheRunSavesTheBestAndPaysTheCoins()
    {
        LevelScene level = LevelScene.Fly(() =>
        {
            PlayerPrefs.SetInt("screw", 50);
            PlayerPrefs.SetInt("bestDistance", 100);
            // A medal is owned, so the newer game-over panel (which saves a best too) stays shut while it is offered.
            PlayerPrefs.SetInt("PropResurrect", 1);
        });
        Host.Run(30f, 0.05f);
        GameManager.AddScore(2050);
        GameManager.AddScrew(7);
        Hit(level);
        Host.Run(5f);
        Result result = level.Result;
        int distance = (int)GameManager.mi;
        Assert.Equal(((7 + 13).ToString(), "2050", distance.ToString(), "+13"), (result.screw.GetComponent<UILabel>().text,
            result.score.GetComponent<UILabel>().text, result.mi.GetComponent<UILabel>().text, result.addMoney.GetComponent<UILabel>().text));
        Assert.Equal((distance, 2f), (PlayerPrefs.GetInt("bestDistance"), result.bestDistance.transform.localScale.x));
        Assert.Equal(50 + 7 + 13, PlayerPrefs.GetInt("screw"));
        Assert.NotEqual(0, GameObject.Find("ResultButtons").GetComponent<ResultButtons>().state);

        // A new best of whole metres (frames of 0.05 s add one each) slides the group all the way too.
        level = LevelScene.Fly(() =>
        {
            PlayerPrefs.SetInt("bestDistance", 100);
            PlayerPrefs.SetInt("PropResurrect", 1);
        });
        Host.Run(10f, 0.05f);
        Hit(level);
        Host.Run(3f, 0.05f);
        Assert.Equal(((int)GameManager.mi, 1.2f), (PlayerPrefs.GetInt("bestDistance"), GameObject.Find("GameCenterGroup").transform.position.x));
    }
}
