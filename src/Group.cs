/*
 * This slides the object along its x axis between its start x and start x plus targerX, following
 * the shop tabs. When ShopButtons reports state 1 it moves toward the start, and otherwise toward
 * the target, clamping at each end.
 */
using UnityEngine;

public class Group : MonoBehaviour 
{
	private Transform myTransform;
	public int state;
	private Vector3 startPos;
	private Vector3 targerPos;
	public float targerX;
	public float moveSpeed;

	private GameObject shopButtons;
	private ShopButtons s_shopButtons;

	void Awake()
	{
		myTransform = transform;
		startPos = myTransform.position;
		// The target is fixed in Awake, so with start x 2 and targerX 3 the target x is 5.
		targerPos = new Vector3(startPos.x + targerX, startPos.y, startPos.z);
		shopButtons = GameObject.Find("ShopButtons");
		s_shopButtons = shopButtons.GetComponent<ShopButtons>();
	}

	void Start () 
	{

	}
	
	void Update () 
	{
		State();

		// The new state is read by State on the next frame, so a tab change takes effect one frame
		// later.
		if (s_shopButtons.state == 1)
		{
			state = 0;
		}
		else
			state = 1;
	}

	void State()
	{
		switch (state)
		{
			case 0:
			MoveRight();
			break;
			case 1:
			MoveLeft();
			break;
		}
	}

	void MoveRight()
	{	
		myTransform.Translate(-moveSpeed * Time.deltaTime, 0, 0); 
		if(myTransform.position.x <= startPos.x)
		{
			myTransform.position = new Vector3(startPos.x, myTransform.position.y, myTransform.position.z);
		}
	}

	void MoveLeft()
	{
		myTransform.Translate(moveSpeed * Time.deltaTime, 0, 0);
		if (myTransform.position.x >= targerPos.x)
		{
			myTransform.position = new Vector3(targerPos.x, myTransform.position.y, myTransform.position.z);
		}
	}
}
