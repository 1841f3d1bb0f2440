/*
 * While GameManager.isCili is true, moves the object forward along its local z and turns it toward
 * the Player-tagged object's x and y at its own depth. Otherwise it stays still. State is
 * overwritten from isCili after each use, so a value set elsewhere lasts at most one frame. With
 * isDistance set, the object moves only while it is within Area of the target.
 */
using UnityEngine;

public class LookAt : MonoBehaviour {
	public int state;
	private Transform myTransform;
	private Transform targerTransform;
	private GameObject targer;
	public string targerName;
	public float moveSpeed;
	public bool isDistance;
	public float Area;
	void Awake () {
		myTransform = transform;

	}


	void Start () {
		targer = GameObject.FindGameObjectWithTag ("Player");
		if (targer) {
			targerTransform = targer.transform;
		}
	}
	

	void Update () {
		State ();
		SwitchState ();
	}

	void State ()
	{
		switch (state) {
		case 0:
			break;
		case 1:
			if (targer) {
				LookAt01 ();
			}
			break;
		}
	}

	void LookAt01 ()
	{
		if (isDistance) {
			float distance = Vector3.Distance (myTransform.position, targerTransform.position);
			if (distance < Area) {
				myTransform.Translate (0, 0, moveSpeed * Time.deltaTime);
				Vector3 lookV3 = new Vector3 (targerTransform.position.x, targerTransform.position.y, myTransform.position.z);
				myTransform.LookAt (lookV3, Vector3.up);
			}
		} else {
			myTransform.Translate (0, 0, moveSpeed * Time.deltaTime);
			Vector3 lookV3 = new Vector3 (targerTransform.position.x, targerTransform.position.y, myTransform.position.z);
			myTransform.LookAt (lookV3, Vector3.up);
		}
	}

	void SwitchState ()
	{
		if (GameManager.isCili == true) {
			state = 1;
		} else {
			state = 0;
		}
	}
}
