/*
 * Drives the in-game HUD: shows shield and kill prop counts stored in PlayerPrefs, handles pause,
 * revival after death and prop buttons. When a prop count is below one, tapping it pauses play and
 * opens a tip panel; confirming passes the stored prop id to the ad manager, and TipConfirmSucc
 * later refreshes the counts, resumes and hides the tip. Revival spawns a new ship from a prefab
 * and clears the game-over flag.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using GMGSDK;

public class Gameui : MonoBehaviour
{

    /// <summary>
    /// Set in Awake so other scripts reach the most recently awakened Gameui through it.
    /// </summary>
    public static Gameui instance;
    public Text shieldtxt;
    public Text KillTxt;
	public GameObject player01;
    public  Transform PlayerPos;
	public GameObject PauseBtn;
	public GameObject Test_Null;
    public GameObject reliveBrust;
    public GameObject ReliveBtn;
    public GameObject Revivemedal;
    public bool IsRelivd;

    public bool IsBrust;

    /// <summary>
    /// Blocks repeated ReliveClick taps; Setpause clears it again while a resurrect item remains.
    /// </summary>
    private bool isCLickRelive=false;
    public GameObject PauseP;
    /// <summary>
    /// 提示穿着皮肤观看广告打开界面
    /// </summary>
    public GameObject TipPP;
    public GameObject Tip_Move;
    /// <summary>
    /// 已经使用的道具，用于观看广告后直接开启其激活效果
    /// </summary>
    private int PropNumber;
    public bool CanPause = true;

    private void Awake()
    {
        instance = this;

    }

    /// <summary>
    /// Pauses, then branches on the stored resurrect count: one or more resets the relive guard and
    /// replays the revive medal tween, zero or less starts the game-over flow.
    /// </summary>
    public void Setpause () {
		pasueButton.instace.PauseClick();
        if (PlayerPrefs.GetInt("PropResurrect") > 0)
        {
            isCLickRelive = false;
            Revivemedal.GetComponent<DG.Tweening.DOTweenAnimation>().DORestart(false);
        }
        else
        {

            GmaeBoxAnimation.instance.GameOverActive();
        }
        
	}
    private void OnEnable()
    {
        // Counts are reread on every enable; SetSkillText and TipConfirmSucc repeat this refresh
        // after counts change.
        shieldtxt.text= PlayerPrefs.GetInt("PropShield").ToString();
        KillTxt.text = PlayerPrefs.GetInt("PropKill").ToString();
    }
    public void SetSkillText()
    {

       shieldtxt.text= PlayerPrefs.GetInt("PropShield").ToString();
        KillTxt.text = PlayerPrefs.GetInt("PropKill").ToString();
    }
    public void HeroDieDT()
    {
        if (PlayerPrefs.GetInt("PropResurrect") > 0)
        {
            Revivemedal.GetComponent<DG.Tweening.DOTweenAnimation>().DORestart(false);
        }

    }
    public void ReliveClick()
    {
        if (isCLickRelive) { return; }
        pasueButton.instace.ResumeClick();
        isCLickRelive = true;

        // Spends one resurrect item, e.g. a stored 2 becomes 1, so the next Setpause still offers
        // revival.
        PlayerPrefs.SetInt("PropResurrect", PlayerPrefs.GetInt("PropResurrect") - 1);
        CanPause = true;
        IsRelivd = true;
        GameManager.isGameOver = false;
        
        // The new ship spawns at PlayerPos with its PlayerSpeedUp state set to 1.
        GameObject ship = Instantiate(player01, PlayerPos.position, PlayerPos.rotation) as GameObject;


        ship.GetComponentInChildren<PlayerSpeedUp>().state = 1;

	}

    /// <summary>
    /// Revives like ReliveClick but with no click guard and no resurrect item spent.
    /// </summary>
    public void FreeRl()
    {
        
        pasueButton.instace.ResumeClick();
        CanPause = true;
        IsRelivd = true;
       

        pasueButton.instace.ResumeClick();
        GameManager.isGameOver = false;
        GameObject ship = Instantiate(player01, PlayerPos.position, PlayerPos.rotation) as GameObject;
        ship.GetComponentInChildren<PlayerSpeedUp>().state = 1;
        

    }
    public void PauseClick()
    {
        if (!CanPause) { return; }
        pasueButton.instace.PauseClick();
        PauseP.SetActive(true);
    }

	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
     
    }

    public void ShieldCLIck(int Ide)
    {
        // Stored before the CanPause check, so the id is kept even when the tap is ignored.
        PropNumber = Ide;
        if (!CanPause) { return; }
        // With no shield left, play pauses and the ad tip opens instead of using the prop.
        if (PlayerPrefs.GetInt("PropShield") < 1)
        {
            pasueButton.instace.PauseClick();
            TipPP.SetActive(true);
            Tip_Move.GetComponent<DG.Tweening.DOTweenAnimation>().DORestart(false);
            return;
        }
        playermove.instance.UpFinger();

    }
    public void BoomClick(int Ide)
    {
        PropNumber = Ide;
        if (!CanPause) { return; }
   
        if (PlayerPrefs.GetInt("PropKill") < 1)
        {
            pasueButton.instace.PauseClick();
            TipPP.SetActive(true);
            Tip_Move.GetComponent<DG.Tweening.DOTweenAnimation>().DORestart(false);
            return;
        }
        playermove.instance.DownFinger();
        
    }

    public void TipCloseClick()
    {
        pasueButton.instace.ResumeClick();
        TipPP.SetActive(false);
        Tip_Move.GetComponent<DG.Tweening.DOTweenAnimation>().DOPlayBackwards();

    }
    public void TipConfirmCLick()
    {
        // Forwards the last tapped prop id to the ad call.
        ADmanager.instance.PlayADVodio(PropNumber);
       

    }

   
    public void TipConfirmSucc()
    {

        shieldtxt.text = PlayerPrefs.GetInt("PropShield").ToString();
        KillTxt.text = PlayerPrefs.GetInt("PropKill").ToString();
        pasueButton.instace.ResumeClick();
        TipPP.SetActive(false);
        Tip_Move.GetComponent<DG.Tweening.DOTweenAnimation>().DOPlayBackwards();
    }

}
