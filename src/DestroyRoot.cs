/*
 * Finds the scene object named Middle in Awake and moves this object under it in Start, so Middle
 * must exist when the object is created.
 */
using UnityEngine;

public class DestroyRoot : MonoBehaviour {
	private GameObject middle;
	private float time;
	private Transform myTransform;
	public float destroyTime;
	public bool isDestroyCollider;
	public float colliderTime;
	void Awake () {
		myTransform = transform;
		middle = GameObject.Find("Middle");
	}
	

	void Start () {
		myTransform.parent = middle.transform;


	}
	

	void Update () {
	
		
	}
}
