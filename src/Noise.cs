/*
 * Jitters the object by adding Weight/2 to x and y each frame. When an axis reaches its start plus
 * Weight, it moves back by 2*Weight: with Weight 1 from 0, x goes 0.5, then 1, which wraps to -1.
 * The start point is captured again on every enable. With isStop set, the script disables itself
 * after stopTime seconds; with isStay set, disabling it returns x and y to the start.
 */
using UnityEngine;

public class Noise : MonoBehaviour {

	private Transform myTransform;
	private float startX ;
	private float startY ;
	public float Weight;
	public bool isStop;
	public float stopTime;
	private float testTime;
	private bool noiseSwitch;
	public bool isStay;
	void Awake () {
		myTransform = transform;
	}
	

	void Start () {
		startX = myTransform.position.x;
		startY = myTransform.position.y;
	}


	void OnEnable () {
		startX = myTransform.position.x;
		startY = myTransform.position.y;
		noiseSwitch = true;
	}

	void Update () {
		if (isStop) {
			testTime += Time.deltaTime;
			if (testTime >= stopTime) {
				noiseSwitch = false;
				testTime = 0;
				this.enabled = false;
			}
		}
		if (noiseSwitch) {
			myTransform.position += new Vector3 (Weight * 0.5f, Weight * 0.5f, 0);
			if (myTransform.position.x >= startX + Weight) {
				myTransform.position = new Vector3 (myTransform.position.x - Weight * 2, myTransform.position.y, myTransform.position.z);
			}
			if (myTransform.position.y >= startY + Weight) {
				myTransform.position = new Vector3 (myTransform.position.x, myTransform.position.y - Weight * 2, myTransform.position.z);
			}
		}

	}

	void OnDisable ()
	{
		if (isStay) {
			myTransform.position = new Vector3 (startX, startY, myTransform.position.z);
		}
	}
}
