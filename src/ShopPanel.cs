/*
 * Runs the prop shop: on enable it shows coin and diamond balances and the six prop counts from
 * PlayerPrefs, fades in the background and replays the entry tweens. PropClick picks one of six
 * props by index, showing only its description and highlight and its price from the cost table.
 * BuyClick then spends coins on the picked prop, bumps its stored count and briefly shows its
 * particle effect. CloseClick slides the parts away and hides the panel once the button tween
 * ends.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;
using UnityEngine.UI;

public class ShopPanel : MonoBehaviour
{

    public static ShopPanel instance;
    public GameObject UP;
    public GameObject Center;
    public GameObject StartBtn;
    public Image BG;
    public Text[] PropCount;
    public GameObject[] PropSelected;

    public Text PropBuyCost;
    public Text CoinAccount;
    public Text DiamondAccount;

    public GameObject[] InfoIntroduce;

    /// <summary>
    /// Defaults to 0, so a purchase before any PropClick buys the first prop.
    /// </summary>
    int Index;
    public ParticleSystem[] buySucces;

    /// <summary>
    /// Prices by prop index; indices 0 through 5 line up with PropCount, PropSelected,
    /// InfoIntroduce, buySucces and the keys in BuyClick.
    /// </summary>
    int[] cost = new int[6] { 150, 500, 300, 300, 400, 500 };
    // Use this for initialization
    void Awake()
    {
        instance = this;
    }
    void Start()
    {

    }

    public void SetCoinDia()
    {
        DiamondAccount.text = PlayerPrefs.GetInt("DiamondAccount").ToString();
        CoinAccount.text = PlayerPrefs.GetInt("CoinAccount").ToString();
    }
    void OnEnable()
    {
        // PlayADVodio(1) is called on every enable, before the balances are shown.
        ADmanager.instance.PlayADVodio(1);
        DiamondAccount.text = PlayerPrefs.GetInt("DiamondAccount").ToString();
        CoinAccount.text = PlayerPrefs.GetInt("CoinAccount").ToString();
        BG.DOFade(1, 0.2f);
        UP.transform.GetComponent<DOTweenAnimation>().DORestart(false);
        Center.transform.GetComponent<DOTweenAnimation>().DORestart(false);
        StartBtn.transform.GetComponent<DOTweenAnimation>().DORestart(false);
        PropCount[0].text = PlayerPrefs.GetInt("PropKill").ToString();
        PropCount[1].text = PlayerPrefs.GetInt("Propbrust").ToString();
        PropCount[2].text = PlayerPrefs.GetInt("PropShield").ToString();
        PropCount[3].text = PlayerPrefs.GetInt("Prop1500").ToString();
        PropCount[4].text = PlayerPrefs.GetInt("PropResurrect").ToString();
        PropCount[5].text = PlayerPrefs.GetInt("Prop3000").ToString();
    }
    // Update is called once per frame
    void Update()
    {

    }

    public void CloseClick()
    {
        Musicmanager.instance.PlaySound(0);
        UP.transform.DOLocalMoveY(769.0f, 0.5f);
        Center.transform.DOLocalMoveX(-886.0f, 0.5f);
        // Hiding waits for this 0.5 s tween to complete, so the other slides and the 0.3 s fade
        // finish while the panel is still active.
        StartBtn.transform.DOLocalMoveY(-811.0f, 0.5f).OnComplete(delegate() { this.gameObject.SetActive(false); });
        BG.DOFade(0f, 0.3f);
    }

    public void PropClick(int index)
    {
        Musicmanager.instance.PlaySound(0);
        // Exactly one description and highlight stay on; each array needs six entries and index
        // must be 0 to 5.
        for (int i = 0; i < 6; i++)
        {
            if (i == index)
            {
                InfoIntroduce[i].SetActive(true);
                PropSelected[index].SetActive(true);
            }
            else
            {
                InfoIntroduce[i].SetActive(false);
                PropSelected[i].SetActive(false);
            }
        }
        PropBuyCost.text = cost[index].ToString();
        Index = index;

    }

    public void BuyClick()
    {
        Musicmanager.instance.PlaySound(0);
        // Example: 400 coins with prop 2 picked (cost 300) leaves 100 coins and adds one
        // PropShield.
        if (PlayerPrefs.GetInt("CoinAccount") >= cost[Index])
        {
            // Sound 0 has just started on the same source, so this success sound replaces it.
            Musicmanager.instance.PlaySound(4);
            PlayerPrefs.SetInt("CoinAccount", PlayerPrefs.GetInt("CoinAccount") - cost[Index]);
            switch (Index)
            {
                case 0:
                    buySucces[0].gameObject.SetActive(true);
                    PlayerPrefs.SetInt("PropKill", PlayerPrefs.GetInt("PropKill") + 1);
                    PropCount[0].text = PlayerPrefs.GetInt("PropKill").ToString();
                       
                    break;
                case 1:
                    buySucces[1].gameObject.SetActive(true);
                    PlayerPrefs.SetInt("Propbrust", PlayerPrefs.GetInt("Propbrust") + 1);
                    PropCount[1].text = PlayerPrefs.GetInt("Propbrust").ToString();
                    break;
                case 2:
                    buySucces[2].gameObject.SetActive(true);
                    PlayerPrefs.SetInt("PropShield", PlayerPrefs.GetInt("PropShield") + 1);
                    PropCount[2].text = PlayerPrefs.GetInt("PropShield").ToString();
                    break;
                case 3:
                    buySucces[3].gameObject.SetActive(true);
                    PlayerPrefs.SetInt("Prop1500", PlayerPrefs.GetInt("Prop1500") + 1);
                    PropCount[3].text = PlayerPrefs.GetInt("Prop1500").ToString();
                    break;
                case 4:
                    buySucces[4].gameObject.SetActive(true);
                    PlayerPrefs.SetInt("PropResurrect", PlayerPrefs.GetInt("PropResurrect") + 1);
                    PropCount[4].text = PlayerPrefs.GetInt("PropResurrect").ToString();
                    break;
                case 5:
                    buySucces[5].gameObject.SetActive(true);
                    PlayerPrefs.SetInt("Prop3000", PlayerPrefs.GetInt("Prop3000") + 1);
                    PropCount[5].text = PlayerPrefs.GetInt("Prop3000").ToString();
                    break;
                default:
                    break;
            }
            
            // Each purchase starts its own one-second timer that hides all six effects, so a quick
            // second purchase can lose its effect early.
            StartCoroutine(WaitParticle());

            // Diamonds are not spent here; the label is refreshed anyway.
            DiamondAccount.text = PlayerPrefs.GetInt("DiamondAccount").ToString();
            CoinAccount.text = PlayerPrefs.GetInt("CoinAccount").ToString();
        }
        else
        {
            // On short funds nothing is deducted and TipPanel shows its message.
            TipPanel.instance.TipMessage(1, CoinAccount, 0);
            CoinAccount.text = PlayerPrefs.GetInt("CoinAccount").ToString();
        }
    }

    IEnumerator WaitParticle()
    {
        yield return new WaitForSeconds(1.0f);
        for (int i = 0; i < 6; i++)
        {
            buySucces[i].gameObject.SetActive(false);
        }
    }
}
