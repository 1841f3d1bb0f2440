/*
 * On Awake it finds the scene object named Connect and caches its Connect component; produces is
 * filled in the inspector, and the click handlers change no state.
 */
using UnityEngine;

public class Batteries : MonoBehaviour 
{
	public string[] produces;
	private GameObject connect;
	private Connect s_connect;

	void Awake()
	{
		connect = GameObject.Find("Connect");
		s_connect = connect.GetComponent<Connect>();
	}

	void Start () 
	{
		
	}
	
	void Update () 
	{

	}

	void OnGetMoreClick()
	{
		
	}

	void On3000Click()
	{

	}

	void On18000Click()
	{

	}

	void On78000Click()
	{

	}

	void On220000Click()
	{

	}
}
