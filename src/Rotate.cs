using UnityEngine;

public class Rotate : MonoBehaviour {
	private Transform myTransform;
	public float rotateSpeed;
	void Awake(){
		myTransform = transform;
	}
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Spins around z at rotateSpeed degrees per second; a negative value spins the other way.
		myTransform.eulerAngles += new Vector3(0,0,rotateSpeed*Time.deltaTime);
	}
}
