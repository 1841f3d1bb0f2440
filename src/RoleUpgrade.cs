/*
 * Shows the upgrade page for one role's three properties. Enabling it refreshes coin and diamond
 * totals, then a moment later shows the three fragment counts, replays the panel tweens and
 * disables the buttons on the first five roles. Initdata then picks a role, pulls its figure into
 * the panel and draws costs, level pips, gray max-level slots and check marks from PlayerPrefs
 * levels plus Data.instance tables. ClickUpgrade spends fragments at the displayed cost, and
 * ClickClose sends the figure back and re-enables the role buttons. Initdata must run before
 * ClickUpgrade, since the cost is parsed from its text.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;
using UnityEngine.UI;

public class RoleUpgrade : MonoBehaviour {
    public static RoleUpgrade instance;
    public GameObject DownOb;
    public GameObject UpOb;
    public int RoleIndex;
    public GameObject[] Level1;
    public GameObject[] Level2;
    public GameObject[] Level3;
    public GameObject[] Role;
    public GameObject[] GrayLevel1;
    public GameObject[] GrayLevel2;
    public GameObject[] GrayLevel3;
    public GameObject[] Movepages;
    public Text[] Havetxt;
    public Text[] CostNum;
    public GameObject[] duigou;
    public Text CoinCount;
    public Text DiaCount;

    public Texture2D mainTexture;
    public Image testPic;
	// Use this for initialization
	void Awake () {
        // Only the most recently woken instance is kept in the static field.
        instance = this;
	}
	void Start () {
        // Start runs once, so testPic gets its cropped sprite only on first activation.
        GetSprite();
	}
	void OnEnable () {

        // Balances are read on each enable, so changes made elsewhere show when the panel reopens.
        SetText();
        StartCoroutine(WaitEnable());
    }

    IEnumerator WaitEnable()
    {
        // The 0.01 s wait defers these updates until after OnEnable has returned.
        yield return new WaitForSeconds(0.01f);
        
        Havetxt[0].text = PlayerPrefs.GetInt("PlaneCount").ToString();
        Havetxt[1].text = PlayerPrefs.GetInt("MangetCount").ToString();
        Havetxt[2].text = PlayerPrefs.GetInt("DoubleCount").ToString();
        DownOb.GetComponent<DOTweenAnimation>().DORestart(false);
        UpOb.GetComponent<DOTweenAnimation>().DORestart(false);
        // Role must hold at least five entries; these buttons stay disabled until ClickClose turns
        // them back on.
        for (int i = 0; i < 5; i++)
        {
            Role[i].transform.GetComponent<Button>().enabled = false;
        }
    }

	// Update is called once per frame
	void Update () {
        
	}
    /// <summary>
    /// 切换成目标数组，并设置主界面飞机
    /// </summary>
    public void Initdata(int index)
    {
        // The RoleIndex set here is what ClickUpgrade and ClickClose use later.
        RoleIndex = index;

        // Keys are 1-based: index 0 reads Role1_Prop1 to Role1_Prop3. A missing key reads as 0.
        string Skill1 = "Role" + (RoleIndex + 1).ToString() + "_Prop1";
        string Skill2 = "Role" + (RoleIndex + 1).ToString() + "_Prop2";
        string Skill3 = "Role" + (RoleIndex + 1).ToString() + "_Prop3";
        // The first role alone gets a flat cost of 3 while a property's stored level is 0;
        // otherwise cost is (stored + InitialLevel) * 10, e.g. stored 2 and initial 1 give 30.
        if (index == 0)
        {
            if (PlayerPrefs.GetInt(Skill1) == 0)
            {
                CostNum[0].text = "3";
            }
            else
            {
                CostNum[0].text = ((PlayerPrefs.GetInt(Skill1) + Data.instance.InitialLevel[RoleIndex, 0]) * 10).ToString();//计算飞机三个属性升级所需要的飞机碎片数
            }

            if (PlayerPrefs.GetInt(Skill2) == 0)
            {
                CostNum[1].text = "3";
            }
            else
            {
                CostNum[1].text = ((PlayerPrefs.GetInt(Skill2) + Data.instance.InitialLevel[RoleIndex, 1]) * 10).ToString();//计算飞机三个属性升级所需要的飞机碎片数
            }

            if (PlayerPrefs.GetInt(Skill3) == 0)
            {
                CostNum[2].text = "3";
            }
            else
            {
                CostNum[2].text = ((PlayerPrefs.GetInt(Skill3) + Data.instance.InitialLevel[RoleIndex, 2]) * 10).ToString();//计算飞机三个属性升级所需要的飞机碎片数
            }

        }
        else
        {
            // Other roles always use the formula, even at stored 0: initial 2 gives a cost of 20.
            CostNum[0].text = ((PlayerPrefs.GetInt(Skill1) + Data.instance.InitialLevel[RoleIndex, 0]) * 10).ToString();//计算飞机三个属性升级所需要的飞机碎片数
            CostNum[1].text = ((PlayerPrefs.GetInt(Skill2) + Data.instance.InitialLevel[RoleIndex, 1]) * 10).ToString();//计算飞机三个属性升级所需要的飞机碎片数
            CostNum[2].text = ((PlayerPrefs.GetInt(Skill3) + Data.instance.InitialLevel[RoleIndex, 2]) * 10).ToString();//计算飞机三个属性升级所需要的飞机碎片数
        }
        // Reparenting under this panel takes the figure out of its Movepages page; ClickClose puts
        // it back under Movepages[RoleIndex].
        Role[RoleIndex].transform.SetParent(this.gameObject.transform);
        Role[RoleIndex].GetComponent<DOTweenAnimation>().DORestart(false);


        

        // A property counts as maxed only when its level equals MaxLevels exactly: then the check
        // mark shows and the cost's parent object hides, otherwise the reverse.
        if (PlayerPrefs.GetInt(Skill1) + Data.instance.InitialLevel[RoleIndex, 0] == Data.instance.MaxLevels[RoleIndex, 0])
        {

           
            for (int i = 0; i < PlayerPrefs.GetInt(Skill1) + Data.instance.InitialLevel[RoleIndex, 0]; i++)
            {
                Level1[i].SetActive(true);
            }
            duigou[0].SetActive(true);
            CostNum[0].transform.parent.gameObject.SetActive(false);
        }
        else
        {

           
            for (int i = 0; i < PlayerPrefs.GetInt(Skill1) + Data.instance.InitialLevel[RoleIndex, 0]; i++)
            {
                Level1[i].SetActive(true);
            }
            duigou[0].SetActive(false);
            CostNum[0].transform.parent.gameObject.SetActive(true);
        }

        if ((PlayerPrefs.GetInt(Skill2) + Data.instance.InitialLevel[RoleIndex, 1]) == Data.instance.MaxLevels[RoleIndex, 1])
        {

           
            for (int i = 0; i < (PlayerPrefs.GetInt(Skill2) + Data.instance.InitialLevel[RoleIndex, 1]); i++)
            {
                Level2[i].SetActive(true);
            }
            duigou[1].SetActive(true);
            CostNum[1].transform.parent.gameObject.SetActive(false);
        }
        else
        {

            
            for (int i = 0; i < (PlayerPrefs.GetInt(Skill2) + Data.instance.InitialLevel[RoleIndex, 1]); i++)
            {
                Level2[i].SetActive(true);
            }
            duigou[1].SetActive(false);
            CostNum[1].transform.parent.gameObject.SetActive(true);
        }
        if (PlayerPrefs.GetInt(Skill3) + Data.instance.InitialLevel[RoleIndex, 2] == Data.instance.MaxLevels[RoleIndex, 2])
        {

           
            for (int i = 0; i < PlayerPrefs.GetInt(Skill3) + Data.instance.InitialLevel[RoleIndex, 2]; i++)
            {
                Level3[i].SetActive(true);
            }
            duigou[2].SetActive(true);
            CostNum[2].transform.parent.gameObject.SetActive(false);
        }
        else
        {
            for (int i = 0; i < PlayerPrefs.GetInt(Skill3) + Data.instance.InitialLevel[RoleIndex, 2]; i++)
            {
                Level3[i].SetActive(true);
            }
            duigou[2].SetActive(false);
            CostNum[2].transform.parent.gameObject.SetActive(true);
        }

        // Level and gray arrays need 15 entries each; gray slots mark how far each property can
        // go, e.g. MaxLevels 8 lights gray slots 0 to 7.
        for (int i = 0; i < 15; i++)
        {
            if (i < Data.instance.MaxLevels[index, 0])
            {
                GrayLevel1[i].SetActive(true);
            }
            else
            {
                GrayLevel1[i].SetActive(false);
            }
        }

        for (int i = 0; i < 15; i++)
        {
            if (i < Data.instance.MaxLevels[index, 1])
            {
                GrayLevel2[i].SetActive(true);
            }
            else
            {
                GrayLevel2[i].SetActive(false);
            }
        }

        for (int i = 0; i < 15; i++)
        {
            if (i < Data.instance.MaxLevels[index, 2])
            {
                GrayLevel3[i].SetActive(true);
            }
            else
            {
                GrayLevel3[i].SetActive(false);
            }
        }

        // These loops rewrite all 15 slots, so pips left on from a role shown earlier are turned
        // off; the earlier loops only turned pips on.
        for (int i = 0; i < 15; i++)
        {
            if (i < PlayerPrefs.GetInt(Skill1) + Data.instance.InitialLevel[RoleIndex, 0])
            {
                Level1[i].SetActive(true);
            }
            else
            {
                Level1[i].SetActive(false);
            }
        }

        for (int i = 0; i < 15; i++)
        {
            if (i < (PlayerPrefs.GetInt(Skill2) + Data.instance.InitialLevel[RoleIndex, 1]))
            {
                Level2[i].SetActive(true);
            }
            else
            {
                Level2[i].SetActive(false);
            }
        }

        for (int i = 0; i < 15; i++)
        {
            if (i < (PlayerPrefs.GetInt(Skill3) + Data.instance.InitialLevel[RoleIndex, 2]))
            {
                Level3[i].SetActive(true);
            }
            else
            {
                Level3[i].SetActive(false);
            }
        }
    }

    /// <summary>
    /// 点击关闭按钮
    /// </summary>
    public void ClickClose()
    {
        // Undoes Initdata and WaitEnable: the figure glides back to its page origin over 0.5 s
        // while the two bars slide to fixed Y positions.
        Role[RoleIndex].transform.SetParent(Movepages[RoleIndex].transform);
        Role[RoleIndex].transform.DOLocalMove(Vector3.zero, 0.5f);
        DownOb.transform.DOLocalMoveY(-506.0f, 0.5f);
        UpOb.transform.DOLocalMoveY(771.0f, 0.5f);
        // Re-enables the role buttons that WaitEnable disabled.
        for (int i = 0; i < 5; i++)
        {
            Role[i].transform.GetComponent<Button>().enabled = true;
        }

        this.gameObject.SetActive(false);
    }

    public void ClickUpgrade(int Btnindex)
    {
        // Plays the click sound for every index; only 0, 1 and 2 do anything else.
        Musicmanager.instance.PlaySound(0);
        string Skill1 = "Role" + (RoleIndex + 1).ToString() + "_Prop1";
        string Skill2 = "Role" + (RoleIndex + 1).ToString() + "_Prop2";
        string Skill3 = "Role" + (RoleIndex + 1).ToString() + "_Prop3";
        
        if (Btnindex == 0)
        {
            // The cost comes from the label, not from the formula, so it is whatever Initdata or
            // the last upgrade wrote there.
            int Pplan = int.Parse(CostNum[0].text);//获取当前升级飞机属性1所需要的碎片数
            // count > cost - 1 is count >= cost: 30 fragments against a cost of 30 succeeds and
            // leaves 0.
            if (PlayerPrefs.GetInt("PlaneCount") > Pplan - 1)
            {
                PlayerPrefs.SetInt("PlaneCount", PlayerPrefs.GetInt("PlaneCount") - Pplan);//消耗飞机碎片

                // Only the stored increment is saved; the level shown is this plus InitialLevel.
                PlayerPrefs.SetInt(Skill1, PlayerPrefs.GetInt(Skill1) + 1);//增加属性

                Havetxt[0].text = PlayerPrefs.GetInt("PlaneCount").ToString();//设置飞机碎片信息

                // After the first role's flat 3, the next cost follows the formula: stored 1 with
                // initial 0 gives 10.
                CostNum[0].text = ((PlayerPrefs.GetInt(Skill1) + Data.instance.InitialLevel[RoleIndex, 0]) * 10).ToString();
                               
                
                // Only turns pips on, which is enough here because the level only rises.
                for (int i = 0; i < (PlayerPrefs.GetInt(Skill1) + Data.instance.InitialLevel[RoleIndex, 0]); i++)
                {
                    Level1[i].SetActive(true);
                }

                // The check mark appears on the purchase that brings the level exactly to
                // MaxLevels.
                if ((PlayerPrefs.GetInt(Skill1) + Data.instance.InitialLevel[RoleIndex, 0]) == Data.instance.MaxLevels[RoleIndex, 0])
                {
                    duigou[0].SetActive(true);
                    CostNum[0].transform.parent.gameObject.SetActive(false);
                }
            }
            else
            {
                // When fragments are short, TipPanel shows its message and nothing is spent.
                TipPanel.instance.TipMessage(2, CoinCount, 2);
            }           
        }
        // Same flow as index 0, using MangetCount and the second property.
        if (Btnindex == 1)
        {
            int Pmangnet = int.Parse(CostNum[1].text);

            if (PlayerPrefs.GetInt("MangetCount") > Pmangnet - 1)
            {
                PlayerPrefs.SetInt("MangetCount", PlayerPrefs.GetInt("MangetCount") - Pmangnet);
                
                PlayerPrefs.SetInt(Skill2, PlayerPrefs.GetInt(Skill2) + 1);

                Havetxt[1].text = PlayerPrefs.GetInt("MangetCount").ToString();

                CostNum[1].text = ((PlayerPrefs.GetInt(Skill2) + Data.instance.InitialLevel[RoleIndex, 1]) * 10).ToString();

               
                for (int i = 0; i < (PlayerPrefs.GetInt(Skill2) + Data.instance.InitialLevel[RoleIndex, 1]); i++)
                {
                    Level2[i].SetActive(true);
                }

                if ((PlayerPrefs.GetInt(Skill2) + Data.instance.InitialLevel[RoleIndex, 1]) == Data.instance.MaxLevels[RoleIndex, 1])
                {
                    duigou[1].SetActive(true);
                    CostNum[1].transform.parent.gameObject.SetActive(false);
                }
            }
            else
            {
                TipPanel.instance.TipMessage(2, CoinCount, 2);
            }
        }
        // Same flow again, using DoubleCount and the third property.
        if (Btnindex == 2)
        {
            int Pdouble = int.Parse(CostNum[2].text);

            if (PlayerPrefs.GetInt("DoubleCount") > Pdouble - 1)
            {
                PlayerPrefs.SetInt("DoubleCount", PlayerPrefs.GetInt("DoubleCount") - Pdouble);
                
                PlayerPrefs.SetInt(Skill3, PlayerPrefs.GetInt(Skill3) + 1);

                Havetxt[2].text = PlayerPrefs.GetInt("DoubleCount").ToString();

                CostNum[2].text = ((PlayerPrefs.GetInt(Skill3) + Data.instance.InitialLevel[RoleIndex, 2]) * 10).ToString();

               
                for (int i = 0; i < (PlayerPrefs.GetInt(Skill3) + Data.instance.InitialLevel[RoleIndex, 2]); i++)
                {
                    Level3[i].SetActive(true);
                }


                if ((PlayerPrefs.GetInt(Skill3) + Data.instance.InitialLevel[RoleIndex, 2]) == Data.instance.MaxLevels[RoleIndex, 2])
                {
                    duigou[2].SetActive(true);
                    CostNum[2].transform.parent.gameObject.SetActive(false);
                }
            }
            else
            {
                TipPanel.instance.TipMessage(2, CoinCount, 2);
            }
        }
       

    }

    void SetText()
    {
        // Missing keys read as 0, so a fresh install shows 0 for both.
        CoinCount.text = PlayerPrefs.GetInt("CoinAccount").ToString();
        DiaCount.text = PlayerPrefs.GetInt("DiamondAccount").ToString();
    }

    public void GetSprite()
    {
        // Cuts a 120 by 120 pixel region whose lower-left corner is at (572, 444) in mainTexture,
        // with a centered pivot; the rect must lie inside the texture.
        Sprite NewSpr = Sprite.Create(mainTexture, new Rect(572, 444, 120, 120), new Vector2(0.5f, 0.5f));
        testPic.sprite = NewSpr;
    }
}
