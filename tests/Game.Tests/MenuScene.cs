using UnityEngine;

/// <summary>
/// Unity's part for the older NGUI title and upgrade menu, a scene each: the objects their
/// scripts find by name, filled as the inspector would, under one UI root that is woken at once.
/// Each build starts as a launch: GameManager reads the saved values again and the sound is on.
/// </summary>
public class MenuScene
{
    public StartButton Start;
    public OptionTransform Options;
    public AudioButton Audio;
    public TrashButton Trash;
    public TrashWarning TrashWarning;
    public CharacterTransform Characters;
    public CharacterSelect Select;
    public Character02State Character02;
    public WarningTransform PlayerWarning;
    public PlayerIconSwitch Icon;
    public BGSwitch Background;
    public EveryDay Daily;
    public EveryDayTest Streak;
    public FreeButton Free;
    public FreeButtons Offers;
    public News News;
    public FlightFightButton FlightFight;
    public MainMenuButtons MenuButtons;
    public Shop Shop;
    public ShopButtons ShopButtons;
    public Group Group;
    public PlayerLevel Level01, SpeedUp;
    public warningState Warning;
    public PlayerStateSwitch States;

    static readonly UIFont English = new UIFont { name = "English" }, Chinese = new UIFont { name = "Chinese" },
        Japanese = new UIFont { name = "Japanese" };

    /// <summary>The title ("Start"): start, options, reset, characters, daily reward, free coins.</summary>
    public static MenuScene Title(SystemLanguage language = SystemLanguage.English)
    {
        Application.systemLanguage = language;
        Launch();
        var s = new MenuScene();
        GameObject root = Scene.Make("UI Root");
        Scene.Make("initialize", root, typeof(initialize));
        MakeBlackAll(root);
        Scene.Make("BlackGround01", root, typeof(ItemScale), typeof(BoxCollider));
        Scene.Make("BlackGround", root, typeof(ItemScale));
        s.Start = Make<StartButton>("StartButton", root, typeof(StartButtonColliderSwitch), typeof(BoxCollider));

        // The option button's audio and reset buttons, and the reset warning.
        s.Options = Make<OptionTransform>("OptionTransform", root);
        s.Audio = Make<AudioButton>("AudioButton", s.Options.gameObject, typeof(UISprite));
        s.Trash = Make<TrashButton>("TrashButton", s.Options.gameObject);
        s.Options.audioButton = s.Audio.gameObject;
        s.Options.trashButton = s.Trash.gameObject;
        s.Options.optionButton = Scene.Make("OptionButton", s.Options.gameObject);
        foreach (GameObject b in new[] { s.Options.audioButton, s.Options.trashButton, s.Options.optionButton })
            b.transform.position = new Vector3(0, -3.5f, 0);
        s.TrashWarning = Dialog("TrashWarning", root).AddComponent<TrashWarning>();
        s.Trash.trashWarning = s.TrashWarning.gameObject;

        // The character panel, below the screen, with the second character's buy group.
        GameObject characters = Scene.Make("characterSelect", root, typeof(CharacterTransform), typeof(CharacterSelect), typeof(AudioSource), typeof(Character02State));
        characters.transform.position = new Vector3(0, -8, 0);
        s.Characters = Scene.Fill(characters.GetComponent<CharacterTransform>());
        s.Characters.targerY = 8;
        s.Characters.targerTime = 0.5f;
        Scene.With<UISprite>(s.Characters.blackSprite);
        Scene.With<BoxCollider>(s.Characters.black);
        s.Select = Scene.Fill(characters.GetComponent<CharacterSelect>());
        Scene.With<UISprite>(s.Select.player01, s.Select.player02);
        s.PlayerWarning = Dialog("PlayerWarning", root).GetComponent<WarningTransform>();
        s.Character02 = characters.GetComponent<Character02State>();
        s.Character02.playerWarning = s.PlayerWarning.gameObject;
        Scene.Fill(s.Character02);
        Scene.With<BoxCollider>(s.Character02.player02Button, s.Character02.OkButton);
        s.Icon = Make<PlayerIconSwitch>("PlayerIcon", root, typeof(UISprite));
        s.Background = Make<BGSwitch>("BG", root, typeof(UISprite));

        // The daily reward: eight day cards (index = day of the streak) right of the screen.
        GameObject daily = Scene.Make("EveryDay", root, typeof(EveryDay), typeof(EveryDayTest));
        s.Streak = Scene.Fill(daily.GetComponent<EveryDayTest>(), 8);
        foreach (GameObject day in s.Streak.days)
        {
            day.transform.position = new Vector3(4.5f, 0, 0);
            EveryDaySpriteSwitch card = Scene.Fill(day.AddComponent<EveryDaySpriteSwitch>());
            Scene.With<UISprite>(card.backGround, card.icon, card.battery);
            Scene.Make("Count", day, typeof(UILabel));
        }
        s.Daily = daily.GetComponent<EveryDay>();
        s.Daily.days = s.Streak.days;
        Scene.Fill(s.Daily);
        Scene.Make("AllMoneys", root);

        // Free coins: the offers panel below the screen, the promotion button and the news button.
        s.Free = Make<FreeButton>("FreeButton", root, typeof(AudioSource));
        s.Offers = Scene.Fill(Make<FreeButtons>("FreeButtons", root), 3);
        s.Offers.transform.position = new Vector3(0, -6, 0);
        s.FlightFight = Make<FlightFightButton>("FlightFightButton", root);
        s.FlightFight.transform.position = new Vector3(0, -3, 0);
        s.FlightFight.url = "https://store.example/app/flight-fight";
        s.News = Scene.Fill(Make<News>("News", root));
        Scene.With<UISprite>(s.News.newSprite);

        root.SetActive(true);
        return s;
    }

    /// <summary>The upgrade menu ("Menu"): the shop with its rows and confirm dialog, play and back.</summary>
    public static MenuScene Upgrade()
    {
        Launch();
        var s = new MenuScene();
        GameObject root = Scene.Make("UI Root");
        MakeBlackAll(root);
        Scene.Make("BlackGround01", root, typeof(ItemScale), typeof(BoxCollider));
        s.MenuButtons = Make<MainMenuButtons>("MainMenuButtons", root, typeof(AudioSource));

        // The upgrade shop sits below the screen; its item list slides sideways between the tabs.
        s.Shop = Make<Shop>("Shop", root);
        s.Shop.transform.position = new Vector3(0, -6, 0);
        s.Shop.targerY = 6;
        GameObject shop = s.Shop.gameObject;
        s.ShopButtons = Make<ShopButtons>("ShopButtons", shop);
        s.ShopButtons.itemButton = Scene.Make("ItemButton", shop, typeof(ShopButtonSwitch), typeof(UISprite));
        s.ShopButtons.batteryButton = Scene.Make("BatteryButton", shop, typeof(ShopButtonSwitch), typeof(UISprite));
        s.ShopButtons.shop = shop;
        s.Group = Make<Group>("Group", shop);
        s.Group.targerX = 4;
        s.Group.moveSpeed = 20;
        s.Level01 = Row("Player01Level", s.Group.gameObject, PlayerLevel.state.player01Level);
        s.SpeedUp = Row("SpeedUp", s.Group.gameObject, PlayerLevel.state.speedUp);
        Scene.Make("Batterys", root, typeof(Batteries));
        Scene.Fill(Make<Connect>("Connect", root, typeof(ItemScale), typeof(BoxCollider)));
        s.Warning = Scene.Fill(Dialog("Warning", root).AddComponent<warningState>());
        Scene.With<UILabel>(s.Warning.uilabel);
        s.States = Scene.Fill(Make<PlayerStateSwitch>("PlayerStateSwitch", root));

        root.SetActive(true);
        return s;
    }

    /// <summary>An NGUI button sends its message to the target, then the given time runs.</summary>
    public static void Click(Component target, string message, float seconds = 0.02f)
    {
        target.SendMessage(message);
        Host.Run(seconds);
    }

    /// <summary>The logo scene: IconSwitch hands over to the title after its wait.</summary>
    public static BlackAll Logo()
    {
        Launch();
        GameObject root = Scene.Make("UI Root");
        BlackAll black = MakeBlackAll(root);
        Scene.Make("IconSwitch", root, typeof(IconSwitch));
        root.SetActive(true);
        return black;
    }

    /// <summary>The flight level's pause panel, whose start button plays the level again.</summary>
    public static gameButtons PausePanel()
    {
        Launch();
        GameObject root = Scene.Make("UI Root");
        MakeBlackAll(root);
        Scene.Make("BlackGround", root, typeof(ItemScale));
        Scene.Make("FlightFightButton", root);
        gameButtons buttons = Make<gameButtons>("gameButtons", root);
        root.SetActive(true);
        return buttons;
    }

    // A launch of the game: its static state as read from the saved values, the sound on.
    internal static void Launch()
    {
        AudioListener.pause = false;
        AudioListener.volume = 1;
        GameManager.speedUpTimeMax = PlayerPrefs.GetFloat("speedUpTimeMax");
        GameManager.ciliTimeMax = PlayerPrefs.GetFloat("ciliTimeMax");
        GameManager.scoreLevelMax = PlayerPrefs.GetInt("scoreLevelMax");
        GameManager.bulletLevel01 = PlayerPrefs.GetInt("player01Level");
        GameManager.iWantToBuy = GameManager.getMoreSwitch = false;
        startManager.isTrash = false;
    }

    // A child object with the script T after the other components given.
    static T Make<T>(string name, GameObject parent, params System.Type[] others) where T : Component =>
        Scene.Make(name, parent, others).AddComponent<T>();

    // The fade overlay starts opaque, as a scene opens under it.
    static BlackAll MakeBlackAll(GameObject root) =>
        Make<BlackAll>("BlackAll", root, typeof(UISlicedSprite));

    // A confirm panel parked above the screen, dropping in at 20 units a second over its backdrop.
    static GameObject Dialog(string name, GameObject root)
    {
        GameObject dialog = Scene.Make(name, root);
        dialog.transform.position = new Vector3(0, 6, 0);
        WarningTransform move = Scene.Fill(dialog.AddComponent<WarningTransform>());
        move.moveSpeed = 20;
        Scene.With<ItemScale>(move.black);
        return dialog;
    }

    static PlayerLevel Row(string name, GameObject group, PlayerLevel.state item)
    {
        PlayerLevel row = Scene.Fill(Make<PlayerLevel>(name, group));
        row._state = item;
        Scene.With<UILabel>(row.needMoneyLabel, row.countLabel, row.buttonLabel);
        row.english = English; row.chinese = Chinese; row.japanese = Japanese;
        row.upgrade = "升级"; row.upgradeJA = "強化";
        return row;
    }
}
