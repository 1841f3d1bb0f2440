/*
 * Waits 0.1 s after Awake, then stores the scene object named Player(Clone), replacing any
 * inspector value.
 */
using UnityEngine;
using System.Collections;

public class GameStart : MonoBehaviour 
{
	public GameObject Player_Clone;


	void Start () 
	{
		
	}

	void Awake()
	{
		StartCoroutine(waitfind());
	}
	IEnumerator waitfind()
	{
		yield return new WaitForSeconds(.1f);

		Player_Clone = GameObject.Find("Player(Clone)");
	}

	// Update is called once per frame
	void Update () 
	{

	}
}
