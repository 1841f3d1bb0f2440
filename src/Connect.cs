/*
 * While state is 1 this shows a spinning indicator and label and enables this collider; state 0
 * hides them and disables it. scaleSwitch makes each change write the child ItemScale state only
 * once: entering 0 writes 0, entering 1 writes 1.
 */
using UnityEngine;

public class Connect : MonoBehaviour 
{
	public int state;
	private ItemScale s_itemScale;
	public Transform connect;
	public Transform label;

	private bool scaleSwitch;


	private GameObject battery;



	void Awake()
	{
		s_itemScale = GetComponentInChildren<ItemScale>();
		battery = GameObject.Find("Batterys");
	}

	void Start () 
	{
	
	}
	
	void Update () 
	{
		State();
	}

	void State()
	{
		switch (state)
		{
			case 0:
			UnTest();
			break;
			case 1:
			IsTest();
			break;
		}
	}

	void IsTest()
	{
		connect.gameObject.SetActive(true);
		label.gameObject.SetActive(true);
		// This turns 3 degrees per frame, so the spin speed follows the frame rate.
		connect.eulerAngles -= new Vector3(0, 0, 3);
		

		if (scaleSwitch)
		{
			s_itemScale.state = 1;

			scaleSwitch = false;
		}

		GetComponent<Collider>().enabled = true;
	}

	void UnTest()
	{
		if (!scaleSwitch)
		{
			s_itemScale.state = 0;


			scaleSwitch = true;
		}

		connect.gameObject.SetActive(false);
		label.gameObject.SetActive(false);

		GetComponent<Collider>().enabled = false;
	}
}
