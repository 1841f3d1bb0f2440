using System;
using System.IO;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Unity's part for the home screen: the objects its scripts need as the scene would hold them,
/// filled as the inspector would, then woken in the script execution order (MainPanel before
/// Data, whose Awake reads MainPanel.instance).
/// </summary>
public class HomeScene
{
    public Musicmanager Music;
    public ADmanager Ads;
    public TipPanel Tip;
    public tipmessage Toast;
    public UIAlertTips Alerts;
    public FirstPanel First;
    public MainPanel Main;
    public Data Data;
    public BoxPanel Box;
    public BoxDownPanel BoxDown;
    public settingPanel Settings;
    public ShopPanel Shop;
    public Gamblong Lucky;
    public RoleUpgrade Roles;

    public static HomeScene Build()
    {
        var s = new HomeScene();
        // The music manager lives in the scene loaded first and is kept across loads
        // (DontDestroyOnLoad): coming back to the home screen finds the one kept.
        s.Music = Musicmanager.instance != null ? Musicmanager.instance : Scene.Fill(Scene.Make("Musicmanager").AddComponent<Musicmanager>(), 6);
        s.Ads = Scene.Make("ADmanager").AddComponent<ADmanager>();

        // The toast hands its text to the tip system, which shows a copy of its tip prefab.
        GameObject tips = Scene.Make("UIAlertTips");
        s.Alerts = tips.AddComponent<UIAlertTips>();
        s.Alerts.TipPrefabs = Host.Prefab(Scene.Make("Tip", null, typeof(Text)));
        s.Toast = tips.AddComponent<tipmessage>();
        s.Toast.alertTips = s.Alerts;

        s.Tip = Scene.Fill(Scene.Make("TipPanel").AddComponent<TipPanel>());
        Scene.With<Image>(s.Tip.Bg);
        Scene.With<DOTweenAnimation>(s.Tip.MovePart);
        s.Tip.Bg.SetActive(false);

        s.First = Scene.Make("FirstPanel").AddComponent<FirstPanel>();
        s.First.gameObject.AddComponent<guodu>();

        GameObject canvas = Scene.Make("MainPanel");
        s.Main = Scene.Fill(canvas.AddComponent<MainPanel>());
        MainPanel m = s.Main;
        Scene.With<DOTweenAnimation>(m.Uppart, m.DownPart, m.CenterPart, m.UPGrade_up, m.Btnleft, m.Btnright, m.SetP, m.CantOpenTips);
        Scene.With<DOTweenAnimation>(m.UpgradePanel);
        Scene.With<BoxPanel>(m.BoxP);
        Scene.With<BoxDownPanel>(m.BoxDownP);
        Scene.With<settingPanel>(m.SetP);
        Scene.With<ShopPanel>(m.ShopP);
        Scene.With<Gamblong>(m.LuckyP);
        Scene.With<RoleUpgrade>(m.RoleUpP);
        foreach (GameObject panel in new[] { m.ShopP, m.BoxP, m.BoxDownP, m.LuckyP, m.RoleUpP, m.CHUIZI }) panel.SetActive(false);
        // The box clock and the free boxes' open buttons show only when the clocks say so.
        foreach (GameObject part in new[] { m.Upclock, m.BtnLeftOpen, m.BtnRightOpen }) part.SetActive(false);
        s.Ads.mainpP = canvas;
        s.Ads.ShoppP = m.ShopP;
        s.Ads.BoxppP = m.BoxDownP;

        // The box panel shows the same box icons and clock as the menu's box part.
        s.Box = m.BoxP.GetComponent<BoxPanel>();
        s.Box.BoxOpen = m.BoxOpen; s.Box.BoxWait1 = m.BoxWait1; s.Box.BoxWait2 = m.BoxWait2; s.Box.BoxWait3 = m.BoxWait3;
        s.Box.BtnOpenBox = m.BtnOpenBox; s.Box.BtnOpenimmediatly = m.BtnOpenimmediatly; s.Box.BtnFreeOpen = m.BtnFreeOpen;
        s.Box.Dianju = m.Dianju; s.Box.Upclock = m.Upclock; s.Box.UPhour = m.UPhour; s.Box.UpMinitus = m.UpMinitus; s.Box.Upseconds = m.Upseconds;
        Scene.Fill(s.Box);

        s.BoxDown = Scene.Fill(m.BoxDownP.GetComponent<BoxDownPanel>(), 6);
        Scene.With<DOTweenAnimation>(s.BoxDown.BoxP, s.BoxDown.Reward);
        foreach (var box in s.BoxDown.ThreeBox) box.gameObject.SetActive(false);
        // Skeleton data: how long the box and hammer animations play.
        foreach (var box in s.BoxDown.ThreeBox)
            foreach (string anim in new[] { "XiaLuo", "TiaoDong1", "TiaoDong2", "TiaoDong3" }) box.animationLengths[anim] = 0.5f;
        m.Chuizi.animationLengths["JianZao"] = 1f;

        s.Settings = Scene.Fill(m.SetP.GetComponent<settingPanel>(), 2);
        Scene.With<Image>(s.Settings.MusicBtn, s.Settings.Soundbtn);
        s.Settings.MusicBtn.GetComponent<Image>().sprite = s.Settings.ImageMusic[0];
        s.Settings.Soundbtn.GetComponent<Image>().sprite = s.Settings.ImageSound[0];

        s.Shop = Scene.Fill(m.ShopP.GetComponent<ShopPanel>(), 6);
        Scene.With<DOTweenAnimation>(s.Shop.UP, s.Shop.Center, s.Shop.StartBtn);

        s.Lucky = Scene.Fill(m.LuckyP.GetComponent<Gamblong>());
        Scene.With<DOTweenAnimation>(s.Lucky.Zhuanpan, s.Lucky.MoveObject, s.Lucky.GambleReward);
        Scene.With<Image>(s.Lucky.RewardBg);
        s.Lucky.RewardBg.SetActive(false);

        s.Roles = Scene.Fill(m.RoleUpP.GetComponent<RoleUpgrade>(), 15);
        Scene.With<DOTweenAnimation>(s.Roles.DownOb, s.Roles.UpOb);
        Scene.With<DOTweenAnimation>(s.Roles.Role);
        Scene.With<Button>(s.Roles.Role);
        // Each cost label sits in its own group with its upgrade button, hidden at the cap.
        foreach (Text cost in s.Roles.CostNum) cost.transform.SetParent(Scene.Make("CostGroup", m.RoleUpP).transform);
        s.Roles.mainTexture = new Texture2D(1024, 1024);

        GameObject buildings = Scene.Make("Data");
        s.Data = buildings.AddComponent<Data>();
        // The building UI that paging hides and shows is the menu's own three parts.
        s.Data.Up = m.Uppart; s.Data.Down = m.DownPart; s.Data.Center = m.CenterPart;
        Scene.Fill(s.Data, 125);
        foreach (GameObject part in s.Data.BuildPart) part.SetActive(false);
        foreach (GameObject stage in s.Data.BuildingUP) stage.SetActive(false);
        s.Data.buildData = new TextAsset(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "buildData.json")));

        foreach (Component c in new Component[] { s.Music, s.Ads, s.Alerts, s.Tip, s.First, s.Main, s.Data })
            c.gameObject.SetActive(true);
        return s;
    }
}
