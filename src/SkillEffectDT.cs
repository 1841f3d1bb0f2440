/*
 * Plays a 1.5 s skill effect: on enable it resets the countdown and counters and grows CircleSkill
 * to 4.5 over 1.3 s, then Update flickers the bar and cycles the effect sprite until time runs
 * out, when it hides itself and sets CircleSkill back to scale 2.
 */
using UnityEngine;
using DG.Tweening;
public class SkillEffectDT : MonoBehaviour {
    public UISprite Bar;
    public UISprite texiao;
    public float TotalTiems = 1.5f;
    private float times = 0.15f;
    private float texiaotimes = 0.1f;
    private int loopPic;
    private int looptexiao;
    public GameObject CircleSkill;
    public string[] texiaoName;
	// Use this for initialization
	void Start () {
	
	}

    void OnEnable()
    {
        TotalTiems = 1.5f;
        loopPic = 0;
        looptexiao = 0;
       CircleSkill.transform.DOScale(new Vector3(4.5f, 4.5f, 1), 1.3f);
    }
	// Update is called once per frame
	void Update () {
        TotalTiems -= Time.deltaTime;
        if (TotalTiems > 0)
        {
            texiaotimes -= Time.deltaTime;
            times -= Time.deltaTime;
            // While times stays positive the bar alternates sprite and width on every frame, not
            // once per interval; the frame where it drops to 0 or below only resets it to 0.15.
            if (times > 0)
            {
                if (loopPic % 2 == 0)
                {
                    Bar.transform.localScale = new Vector2(1.3f, Bar.transform.localScale.y);
                    Bar.spriteName = "kill_bar0" ;
                    
                }
                else
                {
                    Bar.transform.localScale = new Vector2(1.7f, Bar.transform.localScale.y);
                    Bar.spriteName =  "kill_bar1" ;
                    
                }
                loopPic++;
            }
            else
            {
                times = 0.15f;
                
            }
            

            if (texiaotimes > 0)
            {
                // texiaoName needs at least five entries; the modulo cycles through the first
                // five.
                texiao.spriteName = texiaoName[looptexiao % 5];

                looptexiao++;
            }
            else
            {
                texiaotimes = 0.05f;
            }
        }
        else
        {
            this.gameObject.SetActive(false);
            CircleSkill.transform.localScale = new Vector3(2.0f, 2.0f, 1);
        }
	}
}
