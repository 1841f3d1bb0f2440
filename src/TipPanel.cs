/*
 * Shows a modal tip over a fading background and wires its Close and Confirm buttons for the
 * requested case. TipMessage clears the old listeners first, so each call replaces the previous
 * wiring. ClickCloseBtn fades the background out, deactivates it when the fade ends and plays the
 * slide animation backwards. instance points at the panel that woke last.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using DG.Tweening;

public class TipPanel : MonoBehaviour
{
    public static TipPanel instance;

    public GameObject Bg;

    public GameObject MovePart;

    public Button BtnClose;

    public Button BtnConfirm;

    public Text TipMsg;

    void Awake()
    {
        instance = this;
    }

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// With index 1, Close is shown, and whichText 0, 1 or 3 sets a message whose Confirm calls
    /// PlayADVodio with its own argument and then closes. Any other whichText leaves the old
    /// message and gives Confirm no listener. With index 2, Close is hidden and only whichText 2
    /// wires Confirm. txt is refreshed from the saved total just after PlayADVodio returns, and
    /// case 3 leaves it alone.
    /// </summary>
    public void TipMessage(int index, Text txt, int whichText = -1)
    {
        BtnClose.onClick.RemoveAllListeners();
        BtnConfirm.onClick.RemoveAllListeners();

        Bg.SetActive(true);
        Bg.transform.GetComponent<Image>().DOFade(0.4f, 0.5f);
        // DORestart(false) replays the slide-in from its start each time a tip opens.
        MovePart.transform.GetComponent<DOTweenAnimation>().DORestart(false);
        if (index == 1)
        {
            BtnClose.gameObject.SetActive(true);
            if (whichText == 0)
            {
                TipMsg.text = "Gold coin is insufficient, watch video immediately obtain free gold coin";
                BtnConfirm.onClick.AddListener(() =>
                {
                    Debug.Log("看视频");
                    ADmanager.instance.PlayADVodio(-4);
                    txt.text = PlayerPrefs.GetInt("CoinAccount").ToString();
                    ClickCloseBtn();
                });
            }
            else if (whichText == 1)
            {
                TipMsg.text = "Diamonds aren't enough. Watch the video and get free diamonds immediately";
                BtnConfirm.onClick.AddListener(() =>
                {
                    Debug.Log("看视频");
                    ADmanager.instance.PlayADVodio(-1);
                    txt.text = PlayerPrefs.GetInt("DiamondAccount").ToString();
                    ClickCloseBtn();
                });
            }
            else if (whichText == 3)
            {
                TipMsg.text = "Lottery money is insufficient, please watch the video to get";
                BtnConfirm.onClick.AddListener(() =>
                {
                    Debug.Log("看视频");
                    ADmanager.instance.PlayADVodio(-8);
                    ClickCloseBtn();
                });
            }

            BtnClose.onClick.AddListener(() =>
            {
                ClickCloseBtn();
            });
        }
        else if (index == 2)
        {
            BtnClose.gameObject.SetActive(false);
            if (whichText == 2)
            {
                TipMsg.text = "There is not enough upgrade currency. Please open the gold cabinet";

                BtnConfirm.onClick.AddListener(() =>
                {
                    ClickCloseBtn();
                });
            }
        }

    }

    void ClickCloseBtn()
    {
        Musicmanager.instance.PlaySound(0);
        Bg.transform.GetComponent<Image>().DOFade(0, 0.5f).OnComplete(() =>
         {
             Bg.SetActive(false);
         });
        MovePart.transform.GetComponent<DOTweenAnimation>().DOPlayBackwards();
    }
}
