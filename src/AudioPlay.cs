/*
 * When OnClick is called and isOnClick is true, plays sound on this object through
 * SlashTools.SoundPlay with vlume and pinck.
 */
using UnityEngine;

public class AudioPlay : MonoBehaviour {
	public bool  isOnClick;
	public AudioClip sound;
	public float vlume;
	public float pinck;

	void Start () {
	
	}

	void Update () {
	
	}

	void OnClick ()
	{
		if (isOnClick == true) 
		{
            SlashTools.SoundPlay (gameObject, sound, vlume, pinck);
		}

	}
}
