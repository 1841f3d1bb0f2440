/*
 * Reparents this object under Middle, or under Manager if isManager is set; Manager wins when both
 * flags are set. If isDead is set, it destroys the object once destroyTime seconds have passed.
 * Awake always requires an object named Middle, but Manager's transform is only read when
 * isManager is set.
 */
using UnityEngine;

public class FindParent : MonoBehaviour {
	private Transform myTransform;
	private Transform middleTransform;
	private Transform managerTransform;
	private GameObject middle;
	private GameObject  manager;

	public bool isMiddle;
	public bool isManager;
	public bool isDead;
	private float time;
	public float destroyTime;

	void Awake () {
		myTransform = transform;
		middle = GameObject.Find ("Middle");
		middleTransform = middle.transform;
		manager = GameObject.Find ("Manager");
		if (isManager) {
			managerTransform = manager.transform;
		}




	}


	void Start () {
		if (isMiddle) {
			myTransform.parent = middleTransform;
		}
		if (isManager) {
			myTransform.parent = managerTransform;
		}


	}	


	void Update () {
		Destroy ();
	}

	void Destroy ()
	{
		if (isDead) {
			time += Time.deltaTime;
			if (time > destroyTime) {
				Destroy (this.gameObject);
			}
		}
	}
}
