/*
 * Fills the game-over panel each time it is enabled. Coins come from saved prefs, while distance
 * and earned coins come from the in-game labels, and a new best distance is saved. Update shows
 * the panel once GameManager.isGameOver is set. Free revive plays an ad, and on success it hides
 * the panel.
 */
using UnityEngine;
using UnityEngine.UI;

public class gameoverui : MonoBehaviour
{
    public static gameoverui instance;
    public Text CoinNum;
    public Text Score;
    public Text BestScore;
    public Text AddCoin;

    public UILabel juli;
    public UILabel defen;
    public UILabel jinbi;

    public GameObject newrecord; //游戏界面内的new record
    void Awake()
    {
        instance = this;
    }
    void OnEnable()
    {
        CoinNum.text = PlayerPrefs.GetInt("CoinAccount").ToString();
        Score.text = juli.text; //设置到layer上，不再从playerpreff里获取
        AddCoin.text = jinbi.text;

        // A tie with the saved best also counts as a new record; juli.text must hold an integer,
        // or int.Parse throws.
        if (PlayerPrefs.GetInt("bestDistance") > int.Parse(juli.text))
        {
            BestScore.text = PlayerPrefs.GetInt("bestDistance").ToString();
        }
        else
        {
            BestScore.text = juli.text;
            PlayerPrefs.SetInt("bestDistance", int.Parse(juli.text));
            newrecord.SetActive(true);
            newrecord.GetComponent<DG.Tweening.DOTweenAnimation>().DORestart(false);

        }


    }
    public void FreeRelive()
    {
        ADmanager.instance.PlayADVodio(-5);
    }

    public void FreereliveSucc()
    {
        this.gameObject.SetActive(false);
        Gameui.instance.FreeRl();
    }
    // Use this for initialization
    void Start()
    {
    }
    // Update is called once per frame
    void Update()
    {
        if (GameManager.isGameOver)
        {
            this.gameObject.SetActive(true);
        }

    }
}
