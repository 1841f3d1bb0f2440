/*
 * When a collider tagged name or name01 enters this trigger, spawns obj at LookAtEmiter's position
 * and rotation, or at this object's own if LookAtEmiter is unset.
 */
using UnityEngine;

public class Instantiate : MonoBehaviour {
	private Transform myTransform;
	public GameObject obj;
	public Transform LookAtEmiter;
	public  string name;
	public string name01;

	void Awake () {
		myTransform = transform;
	}


	void Start () {
		
	}


	void Update () {


	}

	void OnTriggerEnter (Collider other)
	{
		if (other.CompareTag (name) || other.CompareTag (name01))
		{
			if (LookAtEmiter == null) {
				Instantiate (obj, myTransform.position, myTransform.rotation);
			} else {
				Instantiate (obj, LookAtEmiter.position, LookAtEmiter.rotation);
			}
		}
	}
}
