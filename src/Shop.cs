/*
 * This moves the shop panel between its start position and a point raised by targerY, issuing the
 * iTween move every frame from state. Setting GameManager.getMoreSwitch opens it. Update takes
 * that flag once: it raises the panel, shows the BlackGround01 overlay, sets the item tab's state
 * to 0, and clears the flag. Pressing t sets the same flag.
 */
using UnityEngine;

public class Shop : MonoBehaviour 
{
	private Vector3 startPos;
	private Vector3 targerPos;
	private GameObject blackGround;
	public float targerY;
	private GameObject itemButton;
	public int state;

	private ItemScale s_blackGround;
	private ShopButtonSwitch s_itemButton;

	void Awake()
	{
		blackGround = GameObject.Find("BlackGround01");
		itemButton = GameObject.Find("ItemButton");
		s_blackGround = blackGround.GetComponent<ItemScale>();
		s_itemButton = itemButton.GetComponent<ShopButtonSwitch>();
	}

	void Start () 
	{
		startPos = transform.position;
		targerPos = new Vector3(startPos.x, startPos.y + targerY, startPos.z);
	}
	
	void Update () 
	{
		State();
		GoToGetMore();

	}

	void State()
	{
		switch (state)
		{
			case 0:
			iTween.MoveTo(this.gameObject, startPos, 0.5f);
			break;
			case 1:
			iTween.MoveTo(this.gameObject, targerPos, 0.5f);
			break;
		}
	}

	void GoToGetMore()
	{
		if (Input.GetKeyDown("t"))
		{
			GameManager.getMoreSwitch = true;
		}
		
		if (GameManager.getMoreSwitch)
		{
			s_blackGround.state = 1;
			s_itemButton.state = 0;
			state = 1;
			GameManager.getMoreSwitch = false;
		}
	}
}
