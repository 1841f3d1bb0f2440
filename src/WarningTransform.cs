/*
 * Moves a confirm panel through numbered states: 0 holds the start position; 1 slides down to y 0
 * and shows the backdrop; 2 drifts up and holds at y 0.15; 3 rises to y 0.5; 4 drops to y -5,
 * hides the backdrop and returns to 0. Other code opens the panel by setting state to 1, and
 * OnCancelButtonClick sets 3.
 */
using UnityEngine;

public class WarningTransform : MonoBehaviour 
{
	private Transform myTransform;
	public int state;
	public float moveSpeed;
	
	private Vector3 startPos;
	
	public GameObject black;
	private ItemScale s_black;
	private bool blackSwitch;
	
	void Awake()
	{
		myTransform = this.transform;
		s_black = black.GetComponent<ItemScale>();
	}
	
	void Start () 
	{
		startPos = myTransform.position;
	}
	
	void Update () 
	{
		State();
	
		// Any nonzero state sets GameManager.iWantToBuy to true on every frame until the panel is
		// back at 0.
		if(state > 0)
		{
			GameManager.iWantToBuy = true;
		}
		else
		{
			GameManager.iWantToBuy = false;
		}
	}
	
	void State()
	{
		switch(state)
		{
			case 0:
				myTransform.position = startPos;
				break;
			case 1:
				MoveDown();
				SwitchBlack(true);
				break;
				
			// State 2 has no exit here; within this class only OnCancelButtonClick moves it on to
			// 3.
			case 2:
				Stop01();
				break;
				
			case 3:
				Stop02();
				break;
				
			case 4:
				MoveDown02();
				SwitchBlack(false);
				break;
		}
	}
	
	void MoveDown()
	{
		myTransform.Translate(new Vector3(0f, -moveSpeed * Time.deltaTime, 0f));
		if(myTransform.position.y <= 0f)
		{
			state = 2;
		}
	}
	
	void Stop01()
	{
		myTransform.Translate(new Vector3(0f, moveSpeed * 0.2f * Time.deltaTime, 0f));
		if(myTransform.position.y >= 0.15f)
		{
			myTransform.position = new Vector3(myTransform.position.x, 0.15f, myTransform.position.z);
		}
	}
	
	void Stop02()
	{
		myTransform.Translate(new Vector3(0f, moveSpeed * 0.2f * Time.deltaTime, 0f));
		if(myTransform.position.y >= 0.5f)
		{
			state = 4;
		}
	}
	
	void MoveDown02()
	{
		myTransform.Translate(new Vector3(0f, -moveSpeed * Time.deltaTime, 0f));
		if(myTransform.position.y <= -5f)
		{
			state = 0;
		}
	}
	
	/// <summary>
	/// blackSwitch makes the backdrop change once per transition, not on every frame spent in state
	/// 1 or 4.
	/// </summary>
	void SwitchBlack(bool show)
	{
		if(show)
		{
			if(!blackSwitch)
			{
				s_black.state = 1;
				blackSwitch = true;
			}
		}
		else
		{
			if(blackSwitch)
			{
				s_black.state = 0;
				blackSwitch = false;
			}
		}
	}
	
	void OnCancelButtonClick()
	{
		state = 3;
		GameManager.iWantToBuy = false;
	}
}
