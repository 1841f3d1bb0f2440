/*
 * Plays a flipbook on imag: about every 0.05 s it sets the sprite name to the next integer,
 * starting from "0" on each enable.
 */
using UnityEngine;
using DG.Tweening;
public class PlayerdeadDt : MonoBehaviour {
    public UISprite imag;
    private int index;
    private float times = 0.05f;
	// Use this for initialization
	void Start () {
	
	}

    void OnEnable()
    {
        index = 0;
    }

	void Update () {
        times -= Time.deltaTime;

        if (times < 0)
        {
            imag.spriteName = index.ToString();
            index++;
            times = 0.05f;
         }
	}
}
