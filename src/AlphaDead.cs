/*
 * Once 0.2 seconds have passed since updates began, fades the attached UISprite's alpha by three
 * units per second.
 */
using UnityEngine;

public class AlphaDead : MonoBehaviour {
	private UISprite uiSprite;
	private float time;
	void Awake () {
		uiSprite = GetComponent<UISprite> ();
	}

	void Start () {
		
	}

	void Update () {
		time += Time.deltaTime;
		if (time > 0.2f) {
			uiSprite.alpha -= 3f * Time.deltaTime;
		}
	}
}
