/*
 * Keeps the music and sound toggle buttons in step with Musicmanager's mute flags. OnEnable shows
 * sprite 1 for muted and sprite 0 for unmuted, and skips this when Musicmanager.instance is null.
 * Each click handler swaps the sprite and sets the matching mute and flag. Clickback plays sound
 * 0, slides the panel to local x -885 and fades the background to alpha 0, then back to 0.4.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using DG.Tweening;

public class settingPanel : MonoBehaviour
{
    //两种状态的图片
    public Sprite[] ImageMusic;
    public Sprite[] ImageSound;


    //受影响的button
    public GameObject MusicBtn;
    public GameObject Soundbtn;

    //背景
    public Image BG;

    void Awake()
    {

    }

    void OnEnable()
    {
        if (Musicmanager.instance != null)
        {
            if (Musicmanager.instance.IsMusicMute)
            {
                MusicBtn.transform.GetComponent<Image>().sprite = ImageMusic[1];
            }
            else
            {
                MusicBtn.transform.GetComponent<Image>().sprite = ImageMusic[0];
            }

            if (Musicmanager.instance.IsSoundMute)
            {
                Soundbtn.transform.GetComponent<Image>().sprite = ImageSound[1];
            }
            else
            {
                Soundbtn.transform.GetComponent<Image>().sprite = ImageSound[0];
            }
        }
    }

    IEnumerator WaitOnenable()
    {
        yield return new WaitForSeconds(0.01f);
    }
    // Update is called once per frame
    void Update()
    {

    }

    public void ClickMusic()
    {

        // The toggle follows the displayed sprite rather than IsMusicMute, so OnEnable must set
        // the sprite for the two to agree.
        if (MusicBtn.transform.GetComponent<Image>().sprite == ImageMusic[0])
        {
            MusicBtn.transform.GetComponent<Image>().sprite = ImageMusic[1];
            Musicmanager.instance.BtnMusic.mute = true;
            Musicmanager.instance.IsMusicMute = true;
        }
        else
        {
            MusicBtn.transform.GetComponent<Image>().sprite = ImageMusic[0];
            // Unmuting also clears AudioListener.pause, which resumes all audio; muting leaves it
            // unchanged.
            AudioListener.pause = false;
            Musicmanager.instance.BtnMusic.mute = false;
            Musicmanager.instance.IsMusicMute = false;
        }
    }
    public void ClickSound()
    {

        if (Soundbtn.transform.GetComponent<Image>().sprite == ImageSound[0])
        {
            Soundbtn.transform.GetComponent<Image>().sprite = ImageSound[1];
            Musicmanager.instance.BtnSound.mute = true;
            Musicmanager.instance.IsSoundMute = true;
        }
        else
        {
            Soundbtn.transform.GetComponent<Image>().sprite = ImageSound[0];
            AudioListener.pause = false;
            Musicmanager.instance.BtnSound.mute = false;
            Musicmanager.instance.IsSoundMute = false;
        }
    }
    public void Clickback()
    {
        Musicmanager.instance.PlaySound(0);


        gameObject.transform.DOLocalMoveX(-885, 0.3f);
        BG.DOFade(0, 0.1f).OnComplete(() =>
         {
             BG.DOFade(0.4f, 0.1f);
         });
    }
}
