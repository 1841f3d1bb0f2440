/*
 * Drives the pause panel: enabling it restarts MoveOj's slide-in tween, and the resume, restart
 * and menu buttons act through ReferGamepause's gameButtons component or a scene load, then rewind
 * that tween and hide the panel. The music and sound toggles flip the mute flags shared on
 * Musicmanager.instance, apply them to the music source or the global listener pause, and swap
 * each on/off icon pair so one icon shows at a time. SetInit re-applies the stored flags without
 * changing them.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;
public class PausePanel : MonoBehaviour {


    public GameObject MoveOj;
    public GameObject ReferGamepause;
    public GameObject musicOn;
    public GameObject musicOff;
    public GameObject soundOn;
    public GameObject soundoff;
	// Use this for initialization
	void Start () {
	
	}

    void OnEnable()
    {
        // Restarting rather than playing makes the slide-in run from its start every time the
        // panel reopens, even after the buttons below rewound it.
        MoveOj.GetComponent<DOTweenAnimation>().DORestart();
    }

    IEnumerator waitenable()
    {
        // After a half-second delay this applies the same flag-to-audio-and-icon sync as SetInit.
        yield return new WaitForSeconds(0.5f);
        if (Musicmanager.instance.IsMusicMute)
        {
            // Music mutes the music source alone; the global AudioListener.pause follows
            // IsSoundMute, so sound effects stop only when sound is off.
            Musicmanager.instance.BtnMusic.mute = true;
            musicOn.gameObject.SetActive(false);
            musicOff.gameObject.SetActive(true);
        }
        else
        {
            Musicmanager.instance.BtnMusic.mute = false;
            musicOn.gameObject.SetActive(true);
            musicOff.gameObject.SetActive(false);
        }
        if (Musicmanager.instance.IsSoundMute)
        {
            AudioListener.pause = true;
            soundOn.gameObject.SetActive(false);
            soundoff.gameObject.SetActive(true);
        }
        else
        {
            AudioListener.pause = false;
            soundOn.gameObject.SetActive(true);
            soundoff.gameObject.SetActive(false);
        }
    }
    /// <summary>
    /// Brings the on/off icons and the audio in line with the stored mute flags, as above.
    /// </summary>
    public void SetInit()
    {
        if (Musicmanager.instance.IsMusicMute)
        {
            Musicmanager.instance.BtnMusic.mute = true;
            musicOn.gameObject.SetActive(false);
            musicOff.gameObject.SetActive(true);
        }
        else
        {
            Musicmanager.instance.BtnMusic.mute = false;
            musicOn.gameObject.SetActive(true);
            musicOff.gameObject.SetActive(false);
        }
        if (Musicmanager.instance.IsSoundMute)
        {
            AudioListener.pause = true;
            soundOn.gameObject.SetActive(false);
            soundoff.gameObject.SetActive(true);
        }
        else
        {
            AudioListener.pause = false;
            soundOn.gameObject.SetActive(true);
            soundoff.gameObject.SetActive(false);
        }
    }
    // Update is called once per frame
    void Update () {
	
	}

    public void BackClick()
    {
        // Resuming is handled by the gameButtons component on ReferGamepause; this panel only
        // hides itself and rewinds its tween.
        ReferGamepause.GetComponent<gameButtons>().OnResumeClick();
        this.gameObject.SetActive(false);
        MoveOj.GetComponent<DOTweenAnimation>().DOPlayBackwards();
    }

    public void RestartClick()
    {
        ReferGamepause.GetComponent<gameButtons>().OnStartClick();
        MoveOj.GetComponent<DOTweenAnimation>().DOPlayBackwards();
        this.gameObject.SetActive(false);
    }

    public void menuClick()
    {
        // Loads the scene named Start; the rewind and hide below still run on this object after
        // the request.
        Application.LoadLevel("Start");
        MoveOj.GetComponent<DOTweenAnimation>().DOPlayBackwards();
        this.gameObject.SetActive(false);
    }

    public void MusicCLick()
    {
        // Music mutes the music source alone; sound toggles the global AudioListener.pause.
        if (Musicmanager.instance.IsMusicMute)
        {
            // The flag is kept on Musicmanager.instance only; nothing here saves it to
            // PlayerPrefs.
            Musicmanager.instance.BtnMusic.mute = false;
            Musicmanager.instance.IsMusicMute = false;
            musicOn.SetActive(true);
            musicOff.SetActive(false);
        }
        else
        {
            Musicmanager.instance.BtnMusic.mute = true;
            Musicmanager.instance.IsMusicMute = true;
            musicOn.SetActive(false);
            musicOff.SetActive(true);
        }
    }

    public void SoundClick()
    {
        if (Musicmanager.instance.IsSoundMute)
        {
            // AudioListener.pause is global: it pauses every audio source not set to ignore
            // listener pause, not only BtnSound.
            AudioListener.pause = false;
            Musicmanager.instance.IsSoundMute = false;
            soundOn.SetActive(true);
            soundoff.SetActive(false);
        }
        else
        {
            AudioListener.pause = true;
            Musicmanager.instance.IsSoundMute = true;
            soundOn.SetActive(false);
            soundoff.SetActive(true);
        }
    }
}
