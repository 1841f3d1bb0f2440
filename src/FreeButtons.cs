/*
 * Shows or hides three reward items according to PlayerPrefs flags and grants a one-time screw
 * reward for each of three link buttons. A flag of 0, including an absent key, means the reward is
 * still available, so the matching getMoneys entry stays visible; after the reward is paid the
 * flag is set to 1 and Update hides the entry on the next frame.
 */
using UnityEngine;

public class FreeButtons : MonoBehaviour {

    /// <summary>
    /// Indexed 0 to 2 in Update, so the array needs at least three entries.
    /// </summary>
    public GameObject[] getMoneys;
	// Use this for initialization
	void Start () {
	
	}

	// Update is called once per frame
	void Update () {

        if (PlayerPrefs.GetInt("facebook") == 0)
        {
            getMoneys[0].SetActive(true);
        }
        else
        {
            getMoneys[0].SetActive(false);
        }

        if (PlayerPrefs.GetInt("twitter") == 0)
        {
            getMoneys[1].SetActive(true);
        }
        else
        {
            getMoneys[1].SetActive(false);
        }

        if (PlayerPrefs.GetInt("rewive") == 0)
        {
            getMoneys[2].SetActive(true);
        }
        else
        {
            getMoneys[2].SetActive(false);
        }
	}

    void SpriteSwitch()
    {
    
    }

    void OnfacebookButtonClick() 
    {
        // The page opened depends on the language code that initialize stores; for code 2 no page
        // opens, but the reward is still paid.
        if (PlayerPrefs.GetInt("font") == 0)
        {
            Application.OpenURL("http://social.example/game-page-en");
        }
        if (PlayerPrefs.GetInt("font") == 1)
        {
            Application.OpenURL("http://social.example/game-page-cn");
        }

        if (PlayerPrefs.GetInt("facebook") == 0)
        {
            GameManager.SaveScrewCount(500);
            PlayerPrefs.SetInt("facebook", 1);
        }
	}

    void OnTwitterButtonClick()
    {
        if (PlayerPrefs.GetInt("font") == 0)
        {
            Application.OpenURL("https://microblog.example/game-account");
        }
        if (PlayerPrefs.GetInt("font") == 1)
        {
            Application.OpenURL("http://forum.example/f?kw=game-board");
        }

        if (PlayerPrefs.GetInt("twitter") == 0)
        {
            GameManager.SaveScrewCount(500);
            PlayerPrefs.SetInt("twitter", 1);
        }
	}

    void OnRewiveButtonClick()
    {
        Application.OpenURL("http://store.example/reviews?id=APP_ID");
        if (PlayerPrefs.GetInt("rewive") == 0)
        {
            GameManager.SaveScrewCount(2000);
            PlayerPrefs.SetInt("rewive", 1);
        }
    }
}
