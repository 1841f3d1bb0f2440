using System;
using System.IO;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Unity's part for the flight level: its objects as the scene holds them (the ship prefabs, the
/// pool "My" with its prefabs, the emitters, the boss, the HUD, the pause, box and game-over
/// screens and the objects scripts Find by name or tag), filled as the inspector would, then
/// woken in an order where each Awake finds what it reads. What the home screen leaves behind
/// comes first: Musicmanager and Data (kept by DontDestroyOnLoad) and MainPanel.instance, whose
/// CurrentRoles (the chosen plane, 1-based) the level reads after the menu itself is gone.
/// </summary>
public class LevelScene
{
    public Musicmanager Music;
    public Data Data;
    public MainPanel Menu;

    // Prefabs: the two ships (root "Player" holding the tagged craft "Role", its shield ring and
    // its death effects) and what the pool "My" hands out.
    public GameObject Player01, Player02;
    public Transform Bullet, SuperBullet, ScorePopup, CoinPopup, Screw, Screw03, Screw20, Screw30, Item, Missile;
    public Transform[] Enemies;   // DiRen01..DiRen05, by distance band
    public Transform BombEnemy, BoxEnemy;
    public GameObject Wreck, Blast, BossBullet;

    public GameObject Camera, Middle;
    public PlayerSwitch Switch;
    public GameStart Start;
    public DiRenEmitter EnemyEmitter;
    public DaoDanEmitter MissileEmitter;
    public BossSwitch Boss;
    public EnvironmentMove Background;

    // HUD: distance, score and the run's coins.
    public s_mi Distance, Score, Coins;
    public MiWarning Milestone;
    public SkillWarnings Notices;

    // Screens.
    public ItemScale BlackGround;
    public BlackAll BlackAll;
    public gameButtons GameButtons;
    public pasueButton PauseButton;
    public PausePanel PausePanel;
    public Gameui Ui;
    public GmaeBoxAnimation Boxes;
    public gameoverui GameOver;
    public Result Result;
    public levelTip Tip;
    public ADmanager Ads;
    public playermove Skills;
    public SkillEffectDT SkillEffect;

    /// <summary>The craft in play (tagged "Player"), or null while there is none.</summary>
    public GameObject Ship => GameObject.FindGameObjectWithTag("Player");

    /// <summary>A new flight on a clean slate, with the saved values the test sets; a seed makes
    /// the level's random draws repeatable.</summary>
    public static LevelScene Fly(Action saved = null, int? seed = null, int role = 1)
    {
        Host.Reset();
        PlayerPrefs.DeleteAll();
        saved?.Invoke();
        LevelScene level = Build(role);
        if (seed.HasValue) UnityEngine.Random.InitState(seed.Value);
        return level;
    }

    public static LevelScene Build(int role = 1)
    {
        var s = new LevelScene();
        PoolManager.Pools.Create("My");
        // A new run, as at the game's start: the flags and counters GameManager keeps, and a launch
        // (its Max values read from PlayerPrefs, the sound on).
        GameManager.isGameOver = false; GameManager.bossSwitch = false; GameManager.isCili = false;
        GameManager.speedUp = 1f; GameManager.mi = 0; GameManager.score = 0; GameManager.screw = 0; GameManager.scoreLevel = 0;
        MenuScene.Launch();

        // The boss is made first, so its Start (which may remove it) takes the first random draw
        // of the first frame. BossSwitch runs before Boss01, whose last frame clears bossSwitch.
        GameObject boss = Scene.Make("Boss", null, typeof(BoxCollider), typeof(AudioSource), typeof(Noise), typeof(BossSwitch), typeof(Boss01));
        s.Boss = boss.GetComponent<BossSwitch>();

        // Left by the home screen.
        s.Music = Scene.Fill(Scene.Make("Musicmanager").AddComponent<Musicmanager>(), 7);
        s.Data = Scene.Make("Data").AddComponent<Data>();
        s.Data.buildData = new TextAsset(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "buildData.json")));
        Scene.Fill(s.Data, 25);
        s.Menu = Host.Prefab(new GameObject("MainPanel")).AddComponent<MainPanel>();
        s.Menu.CurrentRoles = role;
        MainPanel.instance = s.Menu;

        // Pool prefabs.
        s.Blast = Prefab("BaoZha", "Untagged", typeof(UISprite), typeof(AlphaDead));
        s.Wreck = Prefab("DiRenDead", "Untagged", typeof(DiRenDead));
        Scene.Make("Sprite", s.Wreck, typeof(UISprite));
        s.ScorePopup = Popup<DiRenScore>("DiRenScore");
        s.CoinPopup = Popup<s_screwCount>("ScrewCount");
        s.Screw = Coin("Screw", 1, s.CoinPopup);
        s.Screw03 = Coin("Screw03", 3, s.CoinPopup);
        s.Screw20 = Coin("Screw20", 20, s.CoinPopup);
        s.Screw30 = Coin("Screw30", 30, s.CoinPopup);
        GameObject item = Prefab("Item", "Item", typeof(BoxCollider), typeof(AudioSource), typeof(LookAt), typeof(s_Item));
        item.GetComponent<LookAt>().moveSpeed = 6;
        Scene.Make("Sprite", item, typeof(UISprite)).GetComponent<UISprite>().spriteName = "Box";
        s.Item = item.transform;
        s.Bullet = Prefab("Bullet", "Bullet", typeof(BoxCollider), typeof(Bullet)).transform;
        Bullet bullet = Scene.Fill(s.Bullet.GetComponent<Bullet>());
        bullet.moveSpeed = 10; bullet.destroyPosY = 5; bullet.poolName = "My";
        Scene.With<UISprite>(bullet.bulletSprite, bullet.shadowSprite);
        s.SuperBullet = Prefab("SuperBullet", "Bullet", typeof(BoxCollider), typeof(SuperBullet)).transform;
        SuperBullet super = s.SuperBullet.GetComponent<SuperBullet>();
        super.moveSpeed = 10; super.destroyPosY = 5; super.poolName = "My"; super.Power = 30;
        s.Enemies = new Transform[5];
        for (int i = 0; i < 5; i++) s.Enemies[i] = s.Enemy("DiRen0" + (i + 1), 10 + 10 * i, 10 * (i + 1));
        s.BombEnemy = s.Enemy("DiRenBoomb", 10, 20);
        s.BombEnemy.GetComponent<DiRenLifes>().isBoomb = true;
        s.BoxEnemy = s.Enemy("DiRenBox", 10, 50);
        s.BoxEnemy.GetComponent<DiRenLifes>().isBox = true;

        // A missile: the warning at the top with its distance label, and the missile above it.
        GameObject missile = Prefab("DaoDan", "Untagged", typeof(AudioSource), typeof(DiRenDaoDan));
        DiRenDaoDan warning = Scene.Fill(missile.GetComponent<DiRenDaoDan>());
        Scene.Make("Label", missile, typeof(UILabel));
        warning.daoDan.gameObject.tag = "DaoDan";
        foreach (Type t in new[] { typeof(BoxCollider), typeof(AudioSource), typeof(Noise), typeof(DiRenDaoDanSpeed) }) warning.daoDan.gameObject.AddComponent(t);
        warning.daoDan.GetComponent<DiRenDaoDanSpeed>().moveSpeed = 6;
        s.Missile = missile.transform;
        s.BossBullet = Prefab("BossBullet", "DaoDan", typeof(BoxCollider), typeof(AudioSource), typeof(Noise), typeof(DiRenDaoDanSpeed));
        s.BossBullet.GetComponent<DiRenDaoDanSpeed>().moveSpeed = 4;

        s.Player01 = s.ShipPrefab(false);
        s.Player02 = s.ShipPrefab(true);

        // Scene objects that scripts Find by name or tag.
        s.Camera = Scene.Make("MainCamera", null, typeof(Camera));
        s.Camera.tag = "MainCamera";
        s.Camera.transform.position = new Vector3(0, 0, -10);
        s.Middle = Scene.Make("Middle", null, typeof(Noise));
        Noise shake = s.Middle.GetComponent<Noise>();
        shake.Weight = 0.05f; shake.isStop = true; shake.stopTime = 0.3f; shake.isStay = true; shake.enabled = false;
        s.Notices = Scene.Fill(Scene.Make("SkillWarning").AddComponent<SkillWarnings>());
        s.Notices.transform.position = new Vector3(0, -3, 0);
        s.Notices.targerY = 1; s.Notices.targerTime = 0.5f;
        s.Milestone = Scene.Make("MiWarning", null, typeof(UILabel), typeof(AudioSource)).AddComponent<MiWarning>();
        s.Milestone.transform.position = new Vector3(-4, 2, 0);
        GameObject dark = Scene.Make("BlackGround", null, typeof(ItemScale), typeof(BlackGround));
        Scene.Make("Sprite", dark, typeof(UISprite)).GetComponent<UISprite>().alpha = 0;
        s.BlackGround = dark.GetComponent<ItemScale>();
        s.BlackGround.scaleSpeed = 5; s.BlackGround.targerScale = 1;
        GameObject fade = Scene.Make("BlackAll", null, typeof(BlackAll));
        Scene.Make("Sprite", fade, typeof(UISlicedSprite));
        s.BlackAll = fade.GetComponent<BlackAll>();
        GameObject fight = Scene.Make("FlightFightButton");
        GameObject black01 = Scene.Make("BlackGround01");
        s.GameButtons = Scene.Make("GameButtons").AddComponent<gameButtons>();
        s.GameButtons.transform.position = new Vector3(0, 2, 0);
        s.GameButtons.targerPosY = 3; s.GameButtons.moveSpeed = 0.2f;
        GameObject allMoneys = Scene.Make("AllMoneys", null, typeof(UILabel), typeof(BecomeVisible));
        GameObject resultButtons = Scene.Make("ResultButtons", null, typeof(ResultButtons));
        GameObject centerGroup = Scene.Make("GameCenterGroup", null, typeof(MoveToLR));

        // HUD labels.
        s.Distance = Label("Mi", s_mi.type.Mi);
        s.Score = Label("Score", s_mi.type.Score);
        s.Coins = Label("Screw", s_mi.type.Screw);

        // Screens.
        s.PauseButton = Scene.Make("PauseButton", null, typeof(BoxCollider)).AddComponent<pasueButton>();
        s.PausePanel = Scene.Make("PausePanel").AddComponent<PausePanel>();
        s.PausePanel.ReferGamepause = s.GameButtons.gameObject;
        Scene.Fill(s.PausePanel);
        Scene.With<DOTweenAnimation>(s.PausePanel.MoveOj);

        s.GameOver = Scene.Make("GameOver").AddComponent<gameoverui>();
        s.GameOver.juli = s.Distance.GetComponent<UILabel>();
        s.GameOver.defen = s.Score.GetComponent<UILabel>();
        s.GameOver.jinbi = s.Coins.GetComponent<UILabel>();
        Scene.Fill(s.GameOver);
        Scene.With<DOTweenAnimation>(s.GameOver.newrecord);
        s.GameOver.newrecord.SetActive(false);

        // The ship comes in from below the screen; a revive makes a new one there.
        s.Switch = Scene.Make("PlayerSwitch").AddComponent<PlayerSwitch>();
        s.Switch.transform.position = new Vector3(0, -4, 0);
        s.Switch.player01 = s.Player01; s.Switch.player02 = s.Player02;
        s.Start = Scene.Make("GameStart").AddComponent<GameStart>();
        s.Ui = Scene.Make("Gameui").AddComponent<Gameui>();
        s.Ui.player01 = s.Player01;
        s.Ui.PlayerPos = s.Switch.transform;
        s.Ui.PauseP = s.PausePanel.gameObject;
        Scene.Fill(s.Ui);
        Scene.With<DOTweenAnimation>(s.Ui.Test_Null, s.Ui.Revivemedal, s.Ui.Tip_Move);
        s.Ui.TipPP.SetActive(false);
        // The death animation, when done, runs Setpause (wired in the inspector); it is short, to end
        // before the dimmer that game over starts stops time.
        DOTweenAnimation death = s.Ui.Test_Null.GetComponent<DOTweenAnimation>();
        death.duration = 0.5f;
        death.onComplete.AddListener(s.Ui.Setpause);

        // The chest tray: the chest sits in Box1; its pop-up, when done, lights the glow and
        // slides the tray in (wired in the inspector).
        GameObject tray = Scene.Make("GmaeBoxAnimation");
        s.Boxes = tray.AddComponent<GmaeBoxAnimation>();
        s.Boxes.Box1 = Scene.Make("Box1", tray);
        s.Boxes.BoxOj = Scene.Make("BoxOj", s.Boxes.Box1);
        s.Boxes.GameuiP = s.GameOver.gameObject;
        Scene.Fill(s.Boxes, 4);
        Scene.With<DOTweenAnimation>(s.Boxes.GuangOj, s.Boxes.LeftOj, s.Boxes.BoxOj);
        Scene.With<DOTweenAnimation>(s.Boxes.LeftGuang);
        for (int i = 0; i < 4; i++)
        {
            s.Boxes.Boxpos[i].localPosition = new Vector3(-300, 200 - 100 * i, 0);
            s.Boxes.LeftBox[i].SetActive(false);
        }
        DOTweenAnimation pop = s.Boxes.BoxOj.GetComponent<DOTweenAnimation>();
        GmaeBoxAnimation boxes = s.Boxes;
        pop.onComplete.AddListener(boxes.GuangScale);
        pop.onComplete.AddListener(boxes.Leftmove);
        s.Boxes.BoxOj.SetActive(false);
        s.Boxes.GuangOj.SetActive(false);
        // The medal offer plays while time stands still; let go by, it ends the run (wired in the inspector).
        DOTweenAnimation offer = s.Ui.Revivemedal.GetComponent<DOTweenAnimation>();
        offer.isIndependentUpdate = true; offer.duration = 3f;
        offer.onComplete.AddListener(s.Boxes.GameOverActive);

        s.Result = Scene.Make("Result", null, typeof(AudioSource)).AddComponent<Result>();
        Scene.Fill(s.Result);
        Scene.With<UILabel>(s.Result.screw, s.Result.mi, s.Result.score, s.Result.addMoney, s.Result.bestDistance);
        s.Result.addMoney.AddComponent<BecomeVisible>().isAddMoney = true;
        s.Result.bestDistance.AddComponent<AudioSource>();
        s.Result.bestDistance.AddComponent<BestCount>().speed = 0.1f;

        // The level's toast, and the home screen's, both shown as a copy of a tip prefab.
        GameObject tips = Scene.Make("levelTip");
        UIAlertTips alerts = tips.AddComponent<UIAlertTips>();
        alerts.TipPrefabs = Host.Prefab(new GameObject("Tip"));
        alerts.TipPrefabs.AddComponent<Text>();
        s.Tip = tips.AddComponent<levelTip>();
        s.Tip.alertTips = alerts;
        tips.AddComponent<tipmessage>().alertTips = alerts;
        s.Ads = Scene.Make("ADmanager").AddComponent<ADmanager>();

        s.Skills = Scene.Make("playermove").AddComponent<playermove>();
        s.SkillEffect = Scene.Fill(Scene.Make("SkillEffect", s.Skills.gameObject).AddComponent<SkillEffectDT>());
        s.SkillEffect.texiaoName = new[] { "kill0", "kill1", "kill2", "kill3", "kill4" };
        s.SkillEffect.gameObject.SetActive(false);
        s.Skills.skillEffect = s.SkillEffect.gameObject;

        // Emitters and the scrolling background.
        s.EnemyEmitter = Scene.Make("DiRenEmitter").AddComponent<DiRenEmitter>();
        s.EnemyEmitter.transform.position = new Vector3(0, 3.7f, 0);
        s.EnemyEmitter.diRen = s.Enemies[0]; s.EnemyEmitter.diren02 = s.Enemies[1]; s.EnemyEmitter.diren03 = s.Enemies[2];
        s.EnemyEmitter.diren04 = s.Enemies[3]; s.EnemyEmitter.diren05 = s.Enemies[4];
        s.EnemyEmitter.direnBoomb = s.BombEnemy; s.EnemyEmitter.direnBox = s.BoxEnemy;
        s.MissileEmitter = Scene.Make("DaoDanEmitter").AddComponent<DaoDanEmitter>();
        s.MissileEmitter.daoDan = s.Missile;
        s.Background = Scene.Fill(Scene.Make("Environment").AddComponent<EnvironmentMove>());
        s.Background.moveSpeed = -1;
        s.Background.part02Transform.position = new Vector3(0, 12, 0);
        foreach (Transform part in new[] { s.Background.part01Transform, s.Background.part02Transform })
        {
            part.gameObject.AddComponent<BGSwitch>();
            Scene.Make("Sprite", part.gameObject, typeof(UISprite));
        }

        Boss01 b = boss.GetComponent<Boss01>();
        b.lives = 100; b.screw = s.Screw; b.BaoZha = s.Blast; b.Bullet = s.BossBullet;
        Scene.Fill(b);
        Scene.With<UISprite>(b.BossSprite);
        boss.transform.position = new Vector3(0, 6, 0);


        // Wake: what is found by name first, the ship last.
        foreach (GameObject o in new[] { s.Music.gameObject, s.Data.gameObject, s.Camera, s.Middle, s.Notices.gameObject,
            s.Milestone.gameObject, dark, fade, fight, black01, s.GameButtons.gameObject, allMoneys, resultButtons, centerGroup,
            s.Distance.gameObject, s.Score.gameObject, s.Coins.gameObject, s.PauseButton.gameObject, s.Ui.gameObject, tray,
            s.Result.gameObject, tips, s.Ads.gameObject, s.Skills.gameObject, s.EnemyEmitter.gameObject,
            s.MissileEmitter.gameObject, s.Background.gameObject, boss, s.Switch.gameObject, s.Start.gameObject })
            o.SetActive(true);
        return s;
    }

    /// <summary>A physics contact: each side gets OnTriggerEnter with the other's collider.</summary>
    public static void Touch(GameObject a, GameObject b)
    {
        Collider ca = a.GetComponent<Collider>(), cb = b.GetComponent<Collider>();
        a.SendMessage("OnTriggerEnter", cb);
        b.SendMessage("OnTriggerEnter", ca);
    }

    // An object kept out of the scene, to be copied by Instantiate or the pool.
    static GameObject Prefab(string name, string tag, params Type[] components)
    {
        GameObject o = Host.Prefab(new GameObject(name));
        o.tag = tag;
        foreach (Type t in components) o.AddComponent(t);
        return o;
    }

    static s_mi Label(string name, s_mi.type type)
    {
        s_mi label = Scene.Make(name, null, typeof(UILabel)).AddComponent<s_mi>();
        label._type = type;
        return label;
    }

    // A "+N" pop-up over a kill or a coin: it scales up, then returns to the pool.
    static Transform Popup<T>(string name) where T : Component
    {
        GameObject o = Prefab(name, "Untagged", typeof(ItemScale), typeof(T));
        ItemScale scale = o.GetComponent<ItemScale>();
        scale.scaleSpeed = 5; scale.targerScale = 1;
        Scene.Make("Label", o, typeof(UILabel));
        return o.transform;
    }

    static Transform Coin(string name, int value, Transform popup)
    {
        GameObject o = Prefab(name, "Screw", typeof(BoxCollider), typeof(LookAt), typeof(s_screw));
        o.GetComponent<LookAt>().moveSpeed = 6;
        s_screw screw = o.GetComponent<s_screw>();
        screw.screwCount = value;
        screw.screwCountTransform = popup;
        return o.transform;
    }

    Transform Enemy(string name, int lives, int score)
    {
        GameObject o = Prefab(name, "DiRen", typeof(BoxCollider), typeof(AudioSource), typeof(Noise), typeof(DiRenLifes));
        DiRenLifes e = o.GetComponent<DiRenLifes>();
        e.lives = lives; e.scoreCount = score; e.poolName = "My"; e.moveSpeed = 3; e.targerInt = 80;
        e.dead = Wreck.transform; e.DiRenScore = ScorePopup; e.boomb = Blast; e.items = Item;
        e.screw = Screw; e.screw03 = Screw03; e.screw20 = Screw20; e.screw30 = Screw30;
        e.isScrew03 = true;
        Scene.Fill(e);
        Scene.With<UISlider>(e.hp);
        e.hp.SetActive(false);
        return o.transform;
    }

    // The ship prefab: root "Player" with the craft "Role" (tagged "Player", with its scripts), the shield
    // ring PlayerStart places on it, and the death effects PlayerLives starts. player01 carries
    // the wing guns (bought as "player01Bullet_L"/"_R"), player02 its side gun ("player02Bullet_small").
    GameObject ShipPrefab(bool second)
    {
        GameObject root = Prefab("Player", "Untagged");
        GameObject ship = Scene.Make("Role", root, typeof(BoxCollider), typeof(AudioSource), typeof(PlayerSpeedUp),
            typeof(PlayerStart), typeof(PlayerMove_LeftRight), typeof(PlayerMove), typeof(PlayerEmitter), typeof(PlayerLives),
            typeof(PlayerCiLi), typeof(PlayerScoreLevel));
        ship.tag = "Player";

        GameObject shield = Scene.Make("Shield", root);
        Scene.Make("ShieldCollider", shield, typeof(BoxCollider)).tag = "shield";
        shield.SetActive(false);
        ship.GetComponent<PlayerStart>().ShieldOBj = shield;

        PlayerSpeedUp speed = Scene.Fill(ship.GetComponent<PlayerSpeedUp>());
        speed.vulme = 1; speed.pinck = 1;
        speed.speedUp.SetActive(false);

        PlayerMove_LeftRight steer = Scene.Fill(ship.GetComponent<PlayerMove_LeftRight>(), 5);
        Scene.With<UISprite>(steer.sprite, steer.shadowSprite);
        foreach (GameObject fly in steer.RoleFly) fly.SetActive(false);
        PlayerMove keys = ship.GetComponent<PlayerMove>();
        keys.playerSprite = steer.sprite; keys.shadowSprite = steer.shadowSprite; keys.moveSpeed = 3;
        keys.playerNormal = "PlayerNormal"; keys.playerLeft = "PlayerLeft"; keys.playerRight = "PlayerRight";

        PlayerEmitter gun = ship.GetComponent<PlayerEmitter>();
        gun.bullet = Bullet; gun.superBullet = SuperBullet;
        Scene.Fill(gun);
        Scene.With<UISprite>(gun.huoGuang01, gun.huoGuang02);
        gun.emitter01.localPosition = new Vector3(-0.2f, 0.5f, 0);
        gun.emitter02.localPosition = new Vector3(0.2f, 0.5f, 0);

        PlayerLives lives = ship.GetComponent<PlayerLives>();
        lives.RoleDie = Scene.Make("RoleDie", root, typeof(PlayerDead));
        PlayerDead wreck = lives.RoleDie.GetComponent<PlayerDead>();
        wreck.Dead01 = Blast;
        Scene.Fill(wreck);
        Scene.With<UISprite>(wreck.playerSprite);
        lives.RoleDie.SetActive(false);
        lives.DieDiesto = Scene.Make("DieDiesto", root, typeof(DOTweenAnimation), typeof(diedestory));
        lives.DieDiesto.GetComponent<diedestory>().PlayerOj = root;
        Scene.Fill(lives);

        PlayerCiLi magnet = Scene.Fill(ship.GetComponent<PlayerCiLi>());
        magnet.CiLi.AddComponent<AudioSource>();
        magnet.CiLi.SetActive(false);
        PlayerScoreLevel multiplier = Scene.Fill(ship.GetComponent<PlayerScoreLevel>());
        multiplier.scoreLevelRoot.AddComponent<ItemScale>();
        multiplier.scoreLevelSprite.AddComponent<UISprite>();

        if (second)
        {
            Player02Gun side = ship.AddComponent<Player02Gun>();
            side.player = ship; side.Bullet = Bullet;
            Scene.Fill(side);
        }
        else
        {
            SmallPlayerSwitch wings = Scene.Fill(ship.AddComponent<SmallPlayerSwitch>());
            foreach (GameObject wing in new[] { wings.small01, wings.small02 })
            {
                SmallPlayerEmitter e = wing.AddComponent<SmallPlayerEmitter>();
                e.coolTime = 0.3f; e.bullet = Bullet; e.emitter = wing.transform;
            }
            wings.small01.transform.localPosition = new Vector3(-0.6f, 0, 0);
            wings.small02.transform.localPosition = new Vector3(0.6f, 0, 0);
        }
        return root;
    }
}
