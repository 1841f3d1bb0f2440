/*
 * Sets stored defaults at startup: the language code from the system language and first-run values
 * for levels and skill timers. Each default is written only when its key reads 0, which is also
 * what PlayerPrefs returns for an absent key, so saved values are kept.
 */
using UnityEngine;

public class initialize : MonoBehaviour {

	void Awake () {
        // Languages other than these three leave the previous code, or 0 when none was stored.
        if (Application.systemLanguage == SystemLanguage.English)
        {
            PlayerPrefs.SetInt("font", 0);
        }
        if (Application.systemLanguage == SystemLanguage.Chinese)
        {
            PlayerPrefs.SetInt("font", 1);
        }
        if (Application.systemLanguage == SystemLanguage.Japanese)
        {
            PlayerPrefs.SetInt("font", 2);
        }

        if (PlayerPrefs.GetInt("player01Level") == 0)
        {
            PlayerPrefs.SetInt("player01Level", 1);
        }

        if (PlayerPrefs.GetInt("player02Level") == 0)
        {
            PlayerPrefs.SetInt("player02Level", 1);
        }

        if (PlayerPrefs.GetFloat("speedUpTimeMax") == 0)
        {
            GameManager.AddSpeedUpTimeMax(2f);
        }

        if (PlayerPrefs.GetFloat("ciliTimeMax") == 0)
        {
            GameManager.AddCiLiTimeMax(10f);
        }

        if (PlayerPrefs.GetInt("scoreLevelMax") == 0)
        {
            GameManager.AddScoreLevel(1);
        }

        if (PlayerPrefs.GetFloat("superBulletTimeMax") == 0)
        {
            PlayerPrefs.SetFloat("superBulletTimeMax", 10f);
        }
        
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void Start()
    {
        Application.targetFrameRate = -1;
    }
}
