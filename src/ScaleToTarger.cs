/*
 * Stretches this object's x scale to its distance from a named object found in Awake, times
 * weight, with y fixed at scaleY.
 */
using UnityEngine;

public class ScaleToTarger : MonoBehaviour {
	private Transform myTransform;
	private Transform TargerTransform;
	private GameObject targerObject;
	public string targerName;
	private float distance;
	public float weight;
	public float scaleY;
	 void Awake(){
		myTransform = transform;
		targerObject = GameObject.Find(targerName);
		TargerTransform = targerObject.transform;
	}
	// Use this for initialization
	 void Start () {
	
	}
	
	// Update is called once per frame
	 void Update () {
		 distance =  Vector3.Distance(myTransform.position, TargerTransform.position);
		 // At 0.5 units or closer the last scale is kept; at a distance of 2 with weight 0.5, the
		 // x scale is 1.
		 if (distance > 0.5)
		 {
		 myTransform.localScale = new Vector3(distance*weight,scaleY,1);
		 }
	}
}
