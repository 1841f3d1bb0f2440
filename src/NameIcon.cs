/*
 * At Start this springs the object to height 2.22 over 0.8 seconds.
 */
using UnityEngine;

public class NameIcon : MonoBehaviour 
{
	void Start () 
	{
		iTween.MoveTo(this.gameObject, iTween.Hash("y", 2.22f, "time", 0.8f,"easetype",iTween.EaseType.spring));
	}
	
	void Update () 
	{

	}
}
