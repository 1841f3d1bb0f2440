/*
 * Runs a scale state machine on x and y only. State 0 shrinks the object to smallScale. State 1
 * grows it to targerScale, overshoots by 20%, optionally plays the AudioSource and moves to state
 * 2. State 2 holds the scale at 97% of targerScale and, if ScaleToSmall is set, returns to state 0
 * after targerTime seconds.
 */
using UnityEngine;

public class ItemScale : MonoBehaviour {
	private Transform myTransform;
	public int state;
	public float scaleSpeed;
	public float smallScale;
	public float targerScale;
	private Vector3 sScale;
	private Vector3 tScale;
	public bool ScaleToSmall;
	private float time;
	public float targerTime;
	public bool isResetRotate;
	public bool isSound;
	void Awake () {
		myTransform = transform;

	}


	void Start () {
		sScale = new Vector3 (smallScale, smallScale, myTransform.localScale.z);
		tScale = new Vector3 (targerScale, targerScale, myTransform.localScale.z);
		if (isResetRotate) {
			myTransform.eulerAngles = Vector3.zero;
		}
	}
	

	void Update () {
		State ();
	}

	void State ()
	{
		switch (state) {
		case 0:
			Small ();
			break;
		case 1:
			ToBig ();
			break;
		case 2:
			Big ();
			break;

		}
	}

	void Small ()
	{
		myTransform.localScale -= new Vector3 (scaleSpeed * Time.deltaTime, scaleSpeed * Time.deltaTime, 0 );
		if (myTransform.localScale.x <= sScale.x) {
			myTransform.localScale = sScale;
		}
	}

	void ToBig ()
	{
		myTransform.localScale += new Vector3 (scaleSpeed * Time.deltaTime, scaleSpeed * Time.deltaTime, 0);
		if (myTransform.localScale.x >= tScale.x) {
			// The overshoot lasts only until the next update, when Big overwrites the scale: with
			// targerScale 1 the object shows about 1.2, then 0.97.
			myTransform.localScale = new Vector3 (myTransform.localScale.x*1.2f, myTransform.localScale.y*1.2f, myTransform.localScale.z);
			if (isSound) {
				GetComponent<AudioSource> ().Play ();
			}
			state = 2;
		}

	}

	void Big ()
	{
		myTransform.localScale = new Vector3 (targerScale*0.97f, targerScale*0.97f, myTransform.localScale.z);
		if (ScaleToSmall) {
			time += Time.deltaTime;
			if (time >= targerTime) {
				state = 0;
				time = 0;
			}
		}
	}
}
