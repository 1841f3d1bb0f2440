/*
 * In state 1, starts an iTween move on every frame toward the starting x plus targerX, taking
 * targerTime seconds; state 0 does nothing. MoveBack tweens the object back to the starting x.
 */
using UnityEngine;
using DG.Tweening;

public class MoveToLR : MonoBehaviour {
	public int state;
	private float startPosX;
	private float targerPosX;
	public float targerX;
	public float targerTime;
	void Start () {
		startPosX = transform.position.x;
		targerPosX = startPosX + targerX;
	}
	

	void Update () {
		State ();
	}

	void State ()
	{
		switch (state) {
		case 0:
			break;
		case 1:
			MoveTo ();
			break;
		}
	}

	void MoveTo ()
	{
		iTween.MoveTo (gameObject, iTween.Hash ("x", targerPosX, "time", targerTime));
	}

	void MoveBack ()
	{
		iTween.MoveTo (gameObject, iTween.Hash ("x", startPosX, "time", targerTime));
	}
}
