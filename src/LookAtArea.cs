/*
 * In state 0, looks up the object tagged targerName every frame until it comes within area. Then,
 * in state 1, it moves forward along its local z and turns toward the target's x and y at its own
 * depth. Nothing here leaves state 1, and state 2 does nothing.
 */
using UnityEngine;

public class LookAtArea : MonoBehaviour {
	public int state;
	private Transform myTransform;
	private Transform targerTransform;
	private GameObject targer;
	public string targerName;
	public float moveSpeed;
	public float area;
	void Awake () {
		myTransform = transform;

	}


	void Start () {
		
	}
	

	void Update () {
		State ();
	}

	void State ()
	{
		switch (state) {
		case 0:
			Destance ();
			break;
		case 1:
			LookAt01 ();
			break;
		case 2:
			break;
		}
	}

	void Destance ()
	{
		targer = GameObject.FindGameObjectWithTag (targerName);
		if (targer) {
			targerTransform = targer.transform;
		}
		if (targer) {
			float distance = Vector3.Distance (targerTransform.position, myTransform.position);
			if (distance <= area) {
				state = 1;
			}
		}
	}

	void LookAt01 ()
	{
		if (targer) {
			myTransform.Translate (0, 0, moveSpeed * Time.deltaTime);
			Vector3 lookV3 = new Vector3 (targerTransform.position.x, targerTransform.position.y, myTransform.position.z);
			myTransform.LookAt (lookV3, Vector3.up);

		}
	}
}
