/*
 * Drifts the object up at moveSpeedY while swaying sideways. It picks a random starting direction,
 * draws a new random sideways speed every frame and reverses direction every two seconds. After
 * one second it turns off the Rigidbody's gravity and sets drag to 100. Touching a Wall trigger
 * turns gravity back on, sets drag to 5 and restarts the timer.
 */
using UnityEngine;

public class ForceUp : MonoBehaviour {

	private int state;
	public float moveSpeedY;
	private float moveSpeedX;
	private float forceY;
	private float time ;
	private Transform myTransform;
	void Awake () {
		myTransform = transform;
	}

	void Start () {
		state = Random.Range (0, 2);
	}


	void Update () {
		State ();
	}

	void State ()
	{
		myTransform.Translate (moveSpeedX * Time.deltaTime, moveSpeedY * Time.deltaTime, 0);
		time += Time.deltaTime;
		if (time > 1) {
			GetComponent<Rigidbody> ().useGravity = false;
			GetComponent<Rigidbody> ().drag = 100;
		}
		switch (state) {
		case 0:
			LeftRight (true);
			break;
		case 1:
			LeftRight (false);
			break;
		}
	}

	void LeftRight (bool toRight)
	{
		if (toRight == true) {
			moveSpeedX = Random.Range (0.05f, 0.1f);
			if (time > 2) {
				state = 1;
				time = 0;
			}
		} else {
			moveSpeedX = Random.Range (-0.05f, -0.1f);
			if (time > 2) {
				state = 0;
				time = 0;
			}
		}
	}

	void OnTriggerEnter (Collider other)
	{
		if(other.CompareTag("Wall"))
		{
			GetComponent<Rigidbody> ().useGravity = true;
			GetComponent<Rigidbody> ().drag = 5;
			time = 0;
		}
	}

	void FixedUpdate ()
	{


	}
}
