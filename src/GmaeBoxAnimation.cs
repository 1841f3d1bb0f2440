/*
 * Runs a Unity UI panel. When enabled, it shows a speed-boost button for each boost type with a
 * stored PlayerPrefs count above zero, then hides those buttons after two seconds. Its public
 * methods play DOTween animations that slide a box into one of four slots. Awake sets the
 * singleton and starts a 0.1 s delayed lookup of the player and skill-warning components, which
 * the button handlers need. The saved "BoxCount" picks the slot and grows by one per stored box.
 * Once it reaches 4, a glow sequence plays instead.
 */
using UnityEngine;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Events;
using System.Collections;

public class GmaeBoxAnimation : MonoBehaviour {
    public static GmaeBoxAnimation instance;
    public GameObject player, skillWarning;
    PlayerSpeedUp s_speedUp;
    SkillWarnings s_skillWarning;
    public Button Btn500, Btn1000;
    public GameObject GameuiP, GuangOj, LeftOj, BoxOj;
    public Transform[] Boxpos;
    public GameObject[] LeftGuang;
    private Vector3 PrePos, LaterPos;
    public GameObject add1, Box1;
    public GameObject[] LeftBox;
    private void Awake()
    {
        instance = this;
        // The lookup runs 0.1 s after Awake, so a boost press before then finds s_speedUp and
        // s_skillWarning null.
        StartCoroutine(WaitEnable());
        
    }
    void Start () {
        
	}
    private void OnEnable()
    {
        if (Musicmanager.instance.IsSoundMute)
        {
            AudioListener.pause = true;
        }
        Musicmanager.instance.BtnMusic.mute = true;
        // A button is offered only while its stored count is above zero, and only for the two
        // seconds before btnSetFalse hides it.
        if (PlayerPrefs.GetInt("Prop1500") > 0)
        {
            Btn500.gameObject.SetActive(true);
            StartCoroutine(btnSetFalse(Btn500));
        }
        else
        {
            Btn500.gameObject.SetActive(false);
        }
        if (PlayerPrefs.GetInt("Prop3000") > 0)
        {
            Btn1000.gameObject.SetActive(true);
            StartCoroutine(btnSetFalse(Btn1000));
        }
        else
        {
            Btn1000.gameObject.SetActive(false);
        }
    }
    IEnumerator btnSetFalse(Button btn)
    {
        yield return new WaitForSeconds(2f);
        btn.gameObject.SetActive(false);
    }
    void Update () {
		
	}
    IEnumerator WaitEnable()
    {
        yield return new WaitForSeconds(0.1f);
        player = GameObject.FindGameObjectWithTag("Player");
        s_speedUp = player.GetComponent<PlayerSpeedUp>();
        skillWarning = GameObject.Find("SkillWarning");
        s_skillWarning = skillWarning.GetComponent<SkillWarnings>();
    }
    public void GuangScale()
    {
        GuangOj.SetActive(true);
        GuangOj.transform.GetComponent<DOTweenAnimation>().DORestart();
    }
    public void GameOverActive()
    {
        // The game-over panel opens only while Gameui.instance.IsRelivd is false.
        if (!Gameui.instance.IsRelivd)
        {
           
          GameuiP.SetActive(true);
        }
    }
    public void Leftmove()
    {
        LeftOj.GetComponent<DOTweenAnimation>().DORestart();
        // Clearing listeners before adding one keeps repeated calls from stacking callbacks on the
        // same tween.
        LeftOj.GetComponent<DOTweenAnimation>().onComplete.RemoveAllListeners();
        LeftOj.GetComponent<DOTweenAnimation>().onComplete.AddListener(() =>
        {
            GuangOj.GetComponent<DOTweenAnimation>().DOPlayBackwards();
            add1.SetActive(false);
            var count = PlayerPrefs.GetInt("BoxCount");
            // Counts 0 to 3 index Boxpos. For example, count 2 sends the box to Boxpos[2] and
            // saves 3. At 4 or above, the glow branch runs and the count stays unchanged.
            if (count < 4)
            {
                BoxOj.transform.DOLocalMove(Boxpos[count].localPosition, 0.5f).OnComplete(()=>
                {
                    GuangOj.SetActive(false);
                    // The box is reparented to LeftOj so it travels with the panel as it plays
                    // backwards.
                    BoxOj.transform.SetParent(LeftOj.transform);
                    LeftOj.GetComponent<DOTweenAnimation>().DOPlayBackwards();
                    StartCoroutine(SetBoxPos());
                });
                BoxOj.transform.DOScale(0.578f, 0.5f);
                PlayerPrefs.SetInt("BoxCount",PlayerPrefs.GetInt("BoxCount")+1);
            }
            else
            {
                LeftGuang[0].GetComponent<DOTweenAnimation>().DORestart();
                LeftGuang[1].GetComponent<DOTweenAnimation>().DORestart();
                LeftGuang[2].GetComponent<DOTweenAnimation>().DORestart();
                LeftGuang[3].GetComponent<DOTweenAnimation>().DORestart();
                LeftGuang[0].GetComponent<DOTweenAnimation>().onComplete.RemoveAllListeners();
                // Only LeftGuang[0]'s completion closes the panel and hides the box and glow, so
                // the other three glows never trigger it.
                LeftGuang[0].GetComponent<DOTweenAnimation>().onComplete.AddListener(() =>
                {
                    LeftOj.GetComponent<DOTweenAnimation>().DOPlayBackwards();
                    BoxOj.SetActive(false);
                    GuangOj.SetActive(false);
                });
            }

        });
    }
    public void LeftMoveOncomplete()
    {
    }
    private IEnumerator SetBoxPos()
    {
        // Runs 0.5 s after the move completes. It hides the four slot boxes and puts BoxOj back
        // under Box1 at its starting position and full scale for the next run.
        yield return new WaitForSeconds(0.5f);
        for(int i = 0; i < 4; i++)
        {
            LeftBox[i].SetActive(false);
        }
        BoxOj.SetActive(false);
        add1.SetActive(true);
        BoxOj.transform.SetParent(Box1.transform);
        BoxOj.transform.localPosition = new Vector3(45, 242f, 0f);
        BoxOj.transform.localScale = Vector3.one;
    }

    public void test()
    {
        // Shows one slot box per stored box, so BoxCount must not exceed the length of LeftBox.
        for (int i = 0; i < PlayerPrefs.GetInt("BoxCount"); i++)
        {
            LeftBox[i].SetActive(true);
        }
        BoxOj.SetActive(true);
        BoxOj.transform.GetComponent<DOTweenAnimation>().DORestart();
    }

    public void shortBtnPress() {
        s_speedUp.state = 1;
        s_speedUp.IsPressSpeed = true;
        s_speedUp.IsShort = true;
        s_skillWarning.isSprint = true;
        // Each press uses one boost, and its button goes until the panel opens again.
        Btn500.gameObject.SetActive(false);
        PlayerPrefs.SetInt("Prop1500", PlayerPrefs.GetInt("Prop1500") - 1);
    }
    public void LongBtnPress()
    {
        s_speedUp.state = 1;
        s_speedUp.IsPressSpeed = true;
        s_speedUp.IsShort = false;
        s_skillWarning.isSprint = true;
        // This matches shortBtnPress except that IsShort is false, and it spends one "Prop3000"
        // boost instead.
        Btn1000.gameObject.SetActive(false);
        PlayerPrefs.SetInt("Prop3000", PlayerPrefs.GetInt("Prop3000") - 1);
    }
    public void DieBrust() {
    }
}
