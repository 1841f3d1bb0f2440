/*
 * Keeps the shared audio sources, clips and mute flags on one static instance that
 * DontDestroyOnLoad carries across scene loads.
 */
using UnityEngine;

public class Musicmanager : MonoBehaviour
{
    public static Musicmanager instance;
    public AudioSource BtnMusic;
    public AudioSource BtnSound;

    public AudioClip[] soundMu;
    public AudioClip BGM;

    public bool IsMusicMute;
    public bool IsSoundMute;
    void Awake()
    {
        instance = this;
        DontDestroyOnLoad(this);
    }
    // Use this for initialization
    void Start()
    {
    }

    public void PlaySound(int sou)
    {
        // Reusing one source means a new effect cuts off the previous one.
        BtnSound.clip = soundMu[sou];
        BtnSound.Play();
    }

    // Update is called once per frame
    void Update()
    {
    }
}
