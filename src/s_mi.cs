/*
 * Drives one UILabel in a mode picked by _type: the distance counter, a score that counts up to
 * GameManager.score, the run's screw count, a clock, or the stored screw total. Start resets
 * GameManager's score, screw and mi for the new run, and Update dispatches to the mode's method
 * every frame.
 */
using UnityEngine;

public class s_mi : MonoBehaviour
{
    public type _type;

    public enum type
    {
        Mi,
        Score,
        Screw,
        test,
        allMoney,
    }

    private float mi;
    private UILabel uiLabel;//分数，钱币面板样式

    private int score;//分数

    private float targerMi;
    
    private GameObject miWarning;
    private MiWarning s_miWarning;


    //初始化
    void Awake()
    {
        uiLabel = GetComponent<UILabel>();

        miWarning = GameObject.Find("MiWarning");
        if (miWarning)
        {
            s_miWarning = miWarning.GetComponent<MiWarning>();
        }

    }

    void Start()
    {
        Application.targetFrameRate = 60;
        GameManager.score = 0;
        GameManager.screw = 0;
        GameManager.mi = 0;

        targerMi = 500;
    }

    // Update is called once per frame
    void Update()
    {
        Type();
    }

    void Type()
    {
        switch (this._type)
        {
            case type.Mi: Mi();
                break;
            case type.Score: Score();
                break;
            case type.Screw: Screw();
                break;
            case type.test: Test();
                break;
            case type.allMoney: AllMoney();
                break;
        }
    }

    void Mi()
    {
        if (GameManager.isGameOver == false)
        {
            // Distance grows 20 units per second times GameManager.speedUp, and stops while the
            // game is over.
            mi += 20 * Time.deltaTime * GameManager.speedUp;
            GameManager.mi = mi;
        }

        // Each time mi reaches targerMi the warning gets that threshold and the threshold rises by
        // 500, e.g. 500 then 1000; without a MiWarning object the threshold never rises.
        if (mi >= targerMi)
        {
            if (miWarning)
            {
                s_miWarning.state = 1;
                s_miWarning.targerCount = targerMi;
                targerMi += 500;
            }
        }
        uiLabel.text = ((int)mi).ToString();
        
    }

    void Score()
    {
        // Counts up one per frame and is clamped at GameManager.score, giving a rolling display.
        score += 1;
        if (score >= GameManager.score)
        {
            score = GameManager.score;
        }
        uiLabel.text = score.ToString("0");
    }

    void Screw()
    {
        uiLabel.text = GameManager.screw.ToString("0");
    }

    void Test()
    {
        uiLabel.text = System.DateTime.Now.ToString("hh:mm:ss");

        if (Application.systemLanguage == SystemLanguage.Chinese)
        {
            print("Chinese");
        }

    }

    void AllMoney()
    {
        uiLabel.text = PlayerPrefs.GetInt("screw").ToString();
    }
}
