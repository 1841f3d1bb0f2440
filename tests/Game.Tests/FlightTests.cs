/*
 * Plays the flight level that LevelScene.Fly builds from a seed and a callback that writes
 * PlayerPrefs before the level reads them, then advances time with Host.Run and Host.Frame and
 * checks the outcome. Enemies, bullets, screws and items come from the "My" pool of PoolManager,
 * so an object that is done with goes inactive and may come back as the same Transform.
 * LevelScene.Touch stands for a collision between two objects. GameManager holds static run state
 * (score, distance mi, screw, speedUp, scoreLevel, isCili, bossSwitch) that the checks read
 * directly.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The flight level's jobs, played on the level as its scene holds it.</summary>
public class FlightTests
{
    /// <summary>
    /// Unity's FindGameObjectsWithTag returns only active objects, so anything sent back to the
    /// pool drops out of these counts.
    /// </summary>
    static GameObject[] Tagged(string tag) => GameObject.FindGameObjectsWithTag(tag);
    /// <summary>
    /// Spawns at the origin with no rotation; tests that need a position call the pool directly, as
    /// the screw tests do.
    /// </summary>
    static Transform Spawn(Transform prefab) => PoolManager.Pools["My"].Spawn(prefab, Vector3.zero, Quaternion.identity);

    // Drops items until one is a chest, which shows itself over the tray at once.
    static void DropChest(LevelScene level)
    {
        while (!level.Boxes.BoxOj.activeSelf) Spawn(level.Item);
    }

    [Fact]
    public void ShipChosenBySwitchFliesInAndSteersByDragAndKeys()
    {
        // playerSwitch 1 picks the ship that carries Player02Gun.
        LevelScene level = LevelScene.Fly(seed: 1, saved: () => PlayerPrefs.SetInt("playerSwitch", 1));
        GameObject ship = level.Ship;
        Assert.NotNull(ship.GetComponent<Player02Gun>());
        // Within 0.2 s GameStart has found the spawned "Player(Clone)"; during the fly-in the
        // ship's PlayerSpeedUp stays disabled.
        Host.Run(0.2f);
        Assert.Equal("Player(Clone)", level.Start.Player_Clone.name);
        Assert.False(ship.GetComponent<PlayerSpeedUp>().enabled);
        Host.Run(0.4f);
        // After 0.6 s in total the fly-in has stopped at y -1.8 and PlayerSpeedUp is switched on.
        Assert.Equal(-1.8f, ship.transform.position.y, 3);
        Assert.True(ship.GetComponent<PlayerSpeedUp>().enabled);

        // A drag elsewhere is ignored; one on the ship moves it to the finger, up to the screen's edge.
        EasyTouch.RaiseDrag(new Gesture { pickObject = level.Camera, position = new Vector2(0, 0) });
        // The drag picked the camera, not the ship, so x stays 0.
        Assert.Equal(0f, ship.transform.position.x, 3);
        EasyTouch.RaiseDrag(new Gesture { pickObject = ship, position = new Vector2(540, 100) });
        // A finger at screen x 540 puts the ship at world x 1.40625; one at -500 lies beyond the
        // left edge and is clamped to -2.8125, while y never changes.
        Assert.Equal(1.40625f, ship.transform.position.x, 3);
        EasyTouch.RaiseDrag(new Gesture { pickObject = ship, position = new Vector2(-500, 100) });
        Assert.Equal(-2.8125f, ship.transform.position.x, 3);
        Assert.Equal(-1.8f, ship.transform.position.y, 3);

        Input.Press("d");
        Host.Run(1f);
        Input.Release("d");
        // Holding "d" for one second moves the ship right from the clamped -2.8125 to -2.8125 +
        // 2.94 = 0.1275, checked to two decimals.
        Assert.Equal(-2.8125f + 3 * 0.98f, ship.transform.position.x, 2);
    }

    [Fact]
    public void ShipFiresPooledBulletsWhosePowerComesFromTheUpgrades()
    {
        // Role 2 with two Prop1 upgrades bought, the left wing gun bought and one second of super
        // bullet.
        LevelScene level = LevelScene.Fly(seed: 1, saved: () =>
        {
            PlayerPrefs.SetInt("Role2_Prop1", 2);
            PlayerPrefs.SetInt("player01Bullet_L", 1);
            PlayerPrefs.SetFloat("superBulletTimeMax", 1);
        }, role: 2);
        Host.Run(0.6f);
        PlayerEmitter gun = level.Ship.GetComponent<PlayerEmitter>();

        // A volley every 0.15 s (8 frames), one bullet at each muzzle.
        int volleys = 0;
        // A bullet sitting exactly on emitter01 marks a volley fired that frame, so 40 frames at 8
        // frames a volley count 5.
        for (int i = 0; i < 40; i++)
        {
            Host.Frame();
            if (Tagged("Bullet").Any(b => b.transform.position == gun.emitter01.position)) volleys++;
        }
        Assert.Equal(5, volleys);
        // The first bullet found above y 0 is a fired one; its Power and sprite name follow from
        // the saved upgrades.
        Bullet bullet = Tagged("Bullet").Select(b => b.GetComponent<Bullet>()).First(b => b.transform.position.y > 0);
        Assert.Equal(10, bullet.Power);   // the 2 bought plus plane 2's initial 3
        Assert.Equal("BulletLevel13", bullet.bulletSprite.GetComponent<UISprite>().spriteName);

        DiRenLifes enemy = Spawn(level.Enemies[2]).GetComponent<DiRenLifes>();
        LevelScene.Touch(bullet.gameObject, enemy.gameObject);
        // Enemies[2] had 30 lives: the power-10 hit leaves 20, and the hitting bullet goes back to
        // the pool.
        Assert.Equal(20, enemy.lives);
        Assert.False(bullet.gameObject.activeSelf);
        // The highest bullet hits nothing, yet it is inactive within 0.3 s.
        Bullet high = Tagged("Bullet").Select(b => b.GetComponent<Bullet>()).OrderBy(b => -b.transform.position.y).First();
        Host.Run(0.3f);
        Assert.False(high.gameObject.activeSelf);

        // The wing gun bought on the left fires too; the right one is not bought.
        SmallPlayerSwitch wings = level.Ship.GetComponent<SmallPlayerSwitch>();
        // player01Bullet_L bought only the left wing gun, so small02 stays hidden and a bullet at
        // small01's x shows small01 firing.
        Assert.False(wings.small02.activeSelf);
        Assert.Contains(Tagged("Bullet"), b => b.transform.position.x == wings.small01.transform.position.x);

        // The super bullet pierces: it hurts each enemy it passes and flies on.
        gun.superBulletSwitch = true;
        Host.Run(0.2f);
        // GetComponent inside First relies on Unity's Object-to-bool conversion: only bullets
        // carrying SuperBullet match.
        GameObject super = Tagged("Bullet").First(b => b.GetComponent<SuperBullet>());
        DiRenLifes other = Spawn(level.Enemies[4]).GetComponent<DiRenLifes>();
        LevelScene.Touch(super, enemy.gameObject);
        LevelScene.Touch(super, other.gameObject);
        // The pierce does 30: the first enemy goes from 20 to -10, since lives are not floored at
        // 0, and the other from 50 to 20.
        Assert.Equal(new[] { -10, 20 }, new[] { enemy.lives, other.lives });
        Assert.True(super.activeSelf);
        Host.Run(1f);
        // superBulletTimeMax 1 ends the super bullet within the second.
        Assert.False(gun.superBulletSwitch);
    }

    [Fact]
    public void EnemiesComeDownTakeHitsAndScoreDropAndReturnToThePool()
    {
        // Seed 0 makes DiRen01 the first spawn, the only enemy tagged after one frame.
        LevelScene level = LevelScene.Fly(seed: 0);
        Host.Frame();
        DiRenLifes enemy = Tagged("DiRen").Single().GetComponent<DiRenLifes>();
        Assert.Equal("DiRen01(Clone)", enemy.name);
        Host.Run(1f);
        Assert.Single(Tagged("DiRen"));
        // It starts at y 3.7 and falls 3 units a second, so it is at 0.7 after one second.
        Assert.Equal(3.7f - 3, enemy.transform.position.y, 3);

        // A hit shows the health bar; the kill scores, pops up the score, leaves a wreck and drops one thing.
        Bullet bullet = Tagged("Bullet").First().GetComponent<Bullet>();
        LevelScene.Touch(bullet.gameObject, enemy.gameObject);
        Host.Frame();
        Assert.True(enemy.hp.activeSelf);
        // One hit takes half of its 10 lives, so the health bar's slider reads 0.5 and the next
        // hit kills it.
        Assert.Equal(0.5f, enemy.hp.GetComponent<UISlider>().sliderValue);
        int drops = Tagged("Screw").Length + Tagged("Item").Length;
        LevelScene.Touch(Tagged("Bullet").First(), enemy.gameObject);
        Host.Frame();
        Assert.False(enemy.gameObject.activeSelf);
        // Back in the pool, its lives are reset to the full 10, and its kill has scored 10.
        Assert.Equal(10, enemy.lives);
        Assert.Equal(10, GameManager.score);
        Assert.Equal(10, GameObject.Find("DiRenScore(Clone)").GetComponent<DiRenScore>().score);
        Assert.NotNull(GameObject.Find("DiRenDead(Clone)"));
        Assert.Equal(drops + 1, Tagged("Screw").Length + Tagged("Item").Length);

        // One that leaves the screen goes back at full health and scores nothing.
        DiRenLifes passing = Spawn(level.Enemies[1]).GetComponent<DiRenLifes>();
        Host.Frame();
        passing.SubLive(5);
        Host.Run(2.7f);
        Assert.False(passing.gameObject.activeSelf);
        // Enemies[1] lost 5 of its 20 lives, left the screen within 2.7 s and went back reset to
        // 20 without adding to the score.
        Assert.Equal(20, passing.lives);
        Assert.Equal(10, GameManager.score);

        // A box drops a screw at each hit that empties it, then dies, and comes back whole from the pool.
        DiRenLifes box = Spawn(level.BoxEnemy).GetComponent<DiRenLifes>();
        Host.Frame();
        box.SubLive(10);
        // Each frame empties the box again until it goes inactive; only emptying hits drop
        // Screw20, so the count lands between 2 and 3.
        for (Host.Frame(); box.gameObject.activeSelf; Host.Frame()) box.SubLive(box.lives);
        int screws = Tagged("Screw").Count(o => o.name == "Screw20(Clone)");
        Assert.InRange(screws, 2, 3);
        // The same Transform comes back from the pool, and after one frame its lives are the full
        // 10 again, with no screws dropped by the respawn.
        Assert.Same(box.transform, Spawn(level.BoxEnemy));
        Host.Frame();
        Assert.Equal(10, box.lives);
        Assert.Equal(screws, Tagged("Screw").Count(o => o.name == "Screw20(Clone)"));

        // Past 1800 the band sends DiRen02 and DiRen03 only.
        Host.Run(92f, 0.05f);
        Assert.NotEmpty(Tagged("DiRen"));
        Assert.All(Tagged("DiRen"), e => Assert.Contains(e.name, new[] { "DiRen02(Clone)", "DiRen03(Clone)", "DiRenBoomb(Clone)", "DiRenBox(Clone)" }));
    }

    [Fact]
    public void BossComesPastItsDistanceHoldsSpawnsAndDropsScrewsWhenKilledAndMissilesHitUnlessDashing()
    {
        // speedUpTimeMax 2 lets the dash set later end within the test's three seconds.
        LevelScene level = LevelScene.Fly(seed: 0, saved: () => PlayerPrefs.SetFloat("speedUpTimeMax", 2));
        Boss01 boss = level.Boss.GetComponent<Boss01>();
        Host.Frame();
        while (!boss.enabled) Host.Run(1f, 0.05f);
        // The boss is switched on once the distance mi passes the value held in its time field.
        Assert.True(GameManager.mi > level.Boss.time);
        while (!GameManager.bossSwitch) Host.Frame();
        Host.Run(3f);
        // While bossSwitch is set no enemies are sent, so within 3 s none remain.
        Assert.Empty(Tagged("DiRen"));

        // Bullets take their power off the boss; killed, it drops screws, goes and lets spawns resume.
        LevelScene.Touch(Tagged("Bullet").First(), boss.gameObject);
        Assert.Equal(95, boss.lives);
        int screws = Tagged("Screw").Length;
        while (boss.lives > 0)
        {
            Host.Frame();
            // Only bullets that are still on emitter01 are touched, so each fresh bullet hits the
            // boss once, in the frame it is fired.
            foreach (GameObject b in Tagged("Bullet").Where(b => b.transform.position == level.Ship.GetComponent<PlayerEmitter>().emitter01.position))
                LevelScene.Touch(b, boss.gameObject);
        }
        Host.Run(4f);
        // Unity's overloaded == makes a destroyed boss equal null.
        Assert.True(boss == null);
        Assert.InRange(Tagged("Screw").Length - screws, 4, 7);
        Assert.False(GameManager.bossSwitch);
        Host.Run(2.5f);
        // After the boss, bossSwitch is off again and enemies come back within 2.5 s.
        Assert.NotEmpty(Tagged("DiRen"));

        // A missile is announced with its distance; it takes the ship's life unless the ship dashes.
        GameObject warning;
        while ((warning = GameObject.Find("DaoDan(Clone)")) == null) Host.Frame();
        DiRenDaoDan missile = warning.GetComponent<DiRenDaoDan>();
        Host.Frame();
        // The label gives the missile's y less 2.7, rounded to a whole number, followed by "M".
        Assert.Equal((missile.daoDan.position.y - 2.7f).ToString("0") + "M", warning.GetComponentInChildren<UILabel>().text);
        GameObject ship = level.Ship;
        // state 1 starts a dash, which shields the ship, so the first touch leaves it at 1 life.
        ship.GetComponent<PlayerSpeedUp>().state = 1;
        Host.Frame();
        LevelScene.Touch(missile.daoDan.gameObject, ship);
        Assert.Equal(1, ship.GetComponent<PlayerLives>().lives);
        Host.Run(3f);
        // Three seconds on, the two-second dash is over and the missile takes the last life.
        LevelScene.Touch(missile.daoDan.gameObject, ship);
        Assert.Equal(0, ship.GetComponent<PlayerLives>().lives);
    }

    [Fact]
    public void ScrewTouchedByTheShipPaysItsValueAndFliesToItUnderTheMagnet()
    {
        LevelScene level = LevelScene.Fly(seed: 1, saved: () => PlayerPrefs.SetInt("CoinAccount", 100));
        Host.Run(0.6f);
        GameObject ship = level.Ship;
        Transform screw = PoolManager.Pools["My"].Spawn(level.Screw03, new Vector3(1, 1, 0), Quaternion.identity);
        Host.Run(0.5f);
        // Away from the ship and without the magnet, the screw stays at y 1.
        Assert.Equal(1f, screw.position.y, 3);
        LevelScene.Touch(screw.gameObject, ship);
        Host.Frame();
        Assert.False(screw.gameObject.activeSelf);
        // Screw03 is worth 3: the run's screw count becomes 3, the saved account goes from 100 to
        // 103 and the pop-up reads "+3".
        Assert.Equal(3, GameManager.screw);
        Assert.Equal(103, PlayerPrefs.GetInt("CoinAccount"));
        Assert.Equal("+3", GameObject.Find("ScrewCount(Clone)").GetComponentInChildren<UILabel>().text);

        PlayerCiLi magnet = ship.GetComponent<PlayerCiLi>();
        magnet.state = 1;
        Host.Frame();
        // Turning the magnet on sets GameManager.isCili and plays its sound.
        Assert.True(GameManager.isCili && magnet.CiLi.GetComponent<AudioSource>().isPlaying);
        screw = PoolManager.Pools["My"].Spawn(level.Screw, new Vector3(1, 1, 0), Quaternion.identity);
        Host.Run(0.6f);
        // Under the magnet, a screw 1 unit to the side comes within 0.5 of the ship in 0.6 s, and
        // one from y 3.5 directly above in 1.2 s.
        Assert.InRange(Vector3.Distance(screw.position, ship.transform.position), 0, 0.5f);
        screw = PoolManager.Pools["My"].Spawn(level.Screw, new Vector3(ship.transform.position.x, 3.5f, 0), Quaternion.identity);
        Host.Run(1.2f);
        Assert.InRange(Vector3.Distance(screw.position, ship.transform.position), 0, 0.5f);
    }

    [Fact]
    public void ItemTouchedByTheShipAppliesItsKindAndChestsFillTheTray()
    {
        LevelScene level = LevelScene.Fly(seed: 1, saved: () =>
        {
            PlayerPrefs.SetInt("Role1_Prop2", 2);
            PlayerPrefs.SetFloat("speedUpTimeMax", 1);
            PlayerPrefs.SetInt("scoreLevelMax", 1);
            PlayerPrefs.SetFloat("superBulletTimeMax", 2);
        });
        Host.Run(0.6f);
        GameObject ship = level.Ship;
        // Six drops (each draws its kind as it appears): a magnet, two sprints, two score multipliers and a super bullet.
        Random.InitState(10);
        GameObject[] items = Enumerable.Range(0, 6).Select(i => Spawn(level.Item).gameObject).ToArray();
        Assert.Equal(new[] { "SuperBullet", "ScoreLevel", "Oil", "Oil", "XiTieShi", "ScoreLevel" }, items.Select(i => i.GetComponentInChildren<UISprite>().spriteName));
        Host.Frame();
        foreach (GameObject item in items) LevelScene.Touch(item, ship);
        Assert.All(items, i => Assert.False(i.activeSelf));
        SkillWarnings notices = level.Notices;
        // Each kind raises its own notice flag on SkillWarnings.
        Assert.True(notices.isMagnet && notices.isSprint && notices.isMoreScore && notices.isPowerUp);
        Host.Run(0.6f);
        Assert.True(GameManager.isCili);
        // The sprint sets the game speed to 5 and the multiplier sets scoreLevel to 2, so the kill
        // below scores 2 × 10.
        Assert.Equal(5f, GameManager.speedUp);
        Assert.Equal(2, GameManager.scoreLevel);
        Assert.True(ship.GetComponent<PlayerEmitter>().superBulletSwitch);
        Assert.Equal(-2f, notices.sprint.transform.position.y, 3);
        DiRenLifes enemy = Spawn(level.Enemies[0]).GetComponent<DiRenLifes>();
        Host.Frame();
        enemy.SubLive(enemy.lives);
        Host.Frame();
        Assert.Equal(2 * 10, GameManager.score);
        Host.Run(1.5f);
        // At about 2.1 s after the pickups, the one-second sprint has ended (speed back to 1) and
        // so has the two-second super bullet.
        Assert.Equal(1f, GameManager.speedUp);
        Assert.False(ship.GetComponent<PlayerEmitter>().superBulletSwitch);
        Host.Run(2.6f);
        Assert.True(GameManager.isCili);
        Host.Run(0.4f);
        // The magnet still runs 4.7 s after the pickups and is off by 5.1 s.
        Assert.False(GameManager.isCili);

        // Each chest flies into the next slot of the side tray, until the four are full.
        for (int i = 0; i < 5; i++)
        {
            DropChest(level);
            Host.Run(2.6f);
            // The i-th chest settles in tray slot i within 2.6 s; BoxCount stops at 4, so the
            // fifth chest adds nothing.
            if (i < 4) Assert.Equal(level.Boxes.Boxpos[i].localPosition, level.Boxes.BoxOj.transform.localPosition);
            Assert.Equal(System.Math.Min(i + 1, 4), PlayerPrefs.GetInt("BoxCount"));
            Host.Run(1f);
        }
    }

    [Fact]
    public void HudCountsDistanceScoreAndCoinsAndTheBackgroundScrollsWithTheGameSpeed()
    {
        // speedUpTimeMax 10 keeps the dash going for all the checks that follow.
        LevelScene level = LevelScene.Fly(seed: 1, saved: () => PlayerPrefs.SetFloat("speedUpTimeMax", 10));
        Host.Run(0.6f);
        GameObject ship = level.Ship;
        UILabel distance = level.Distance.GetComponent<UILabel>(), score = level.Score.GetComponent<UILabel>(), coins = level.Coins.GetComponent<UILabel>();

        // The score ticks up by one a frame to the real score; the coins label shows the run's coins.
        DiRenLifes enemy = Tagged("DiRen").First().GetComponent<DiRenLifes>();
        enemy.SubLive(enemy.lives);
        Host.Run(0.1f);
        Assert.Equal(10, GameManager.score);
        // The score label counts up one a frame, so it shows 4 after 0.1 s and reaches the real 10
        // by 0.3 s.
        Assert.Equal("4", score.text);
        Host.Run(0.2f);
        Assert.Equal("10", score.text);
        LevelScene.Touch(Spawn(level.Screw20).gameObject, ship);
        Host.Frame();
        // Screw20 adds 20 to the run's coins, which the label shows.
        Assert.Equal("20", coins.text);

        // 20 a second times the game speed, as the background scrolls: at 1, then at the dash's 5.
        float mi = GameManager.mi, y = level.Background.part01Transform.position.y;
        Host.Run(1f);
        Assert.Equal(mi + 20, GameManager.mi, 2);
        Assert.Equal(y - 1, level.Background.part01Transform.position.y, 3);
        // The distance label shows mi cut to a whole number.
        Assert.Equal(((int)GameManager.mi).ToString(), distance.text);
        ship.GetComponent<PlayerSpeedUp>().state = 1;
        Host.Frame();
        mi = GameManager.mi; y = level.Background.part01Transform.position.y;
        Host.Run(1f);
        Assert.Equal(mi + 100, GameManager.mi, 2);
        // During the dash the speed is 5: 100 distance and 5 units of background a second.
        Assert.Equal(y - 5, level.Background.part01Transform.position.y, 3);

        // Each 500 brings the milestone in.
        while (GameManager.mi < 500) Host.Frame();
        Assert.Equal(1, level.Milestone.state);
        Host.Frame();
        // At 500 the milestone state turns to 1 and the next frame writes the label, colour tag
        // included; within 0.6 s it slides to x 0.
        Assert.Equal("500[ffffff]M", level.Milestone.GetComponent<UILabel>().text);
        Host.Run(0.6f);
        Assert.Equal(0f, level.Milestone.transform.position.x, 3);
        while (GameManager.mi < 1000) Host.Frame();
        Host.Frame();
        // The next milestone comes at 1000, 500 later.
        Assert.Equal("1000[ffffff]M", level.Milestone.GetComponent<UILabel>().text);
    }
}
