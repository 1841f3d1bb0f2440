/*
 * Start restores a time scale of 1, and after three seconds Update sets BlackAll's type to
 * loadStart on every frame.
 */
using UnityEngine;

public class IconSwitch : MonoBehaviour 
{
	private GameObject blackAll;
	private BlackAll s_blackAll;

	private float time;

	void Awake()
	{
		blackAll = GameObject.Find("BlackAll");
		s_blackAll = blackAll.GetComponent<BlackAll>();
	}



	void Start () 
	{
		Time.timeScale = 1;
	}
	
	void Update () 
	{
		time += Time.deltaTime;	
		
		if (time > 3)
		{
			s_blackAll._type = BlackAll.type.loadStart;
		}
	}
}
