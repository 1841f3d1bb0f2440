/*
 * This slides the object between its start height and start plus targerY with iTween, issuing the
 * move again every frame from state, and fades a dark overlay with it. State 1 raises the panel,
 * enables the overlay collider and adds 0.1 alpha per frame up to 0.75. State 0 lowers it and
 * fades the overlay down to 0, for example from 0.75 to 0 in about eight frames. The OK click
 * returns to state 0.
 */
using UnityEngine;

public class CharacterTransform : MonoBehaviour 
{
	public int state;
	private float startPosY;
	private float TargerPosY;
	public float targerY;
	public float targerTime;

	public  GameObject blackSprite;
	public GameObject black;

	private UISprite s_blackSprite;

	void Awake()
	{
		s_blackSprite = blackSprite.GetComponent<UISprite>();
	}

	void Start () 
	{
		startPosY = transform.position.y;
		TargerPosY = startPosY + targerY;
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
			MoveDown();
			break;
			case 1:
			MoveUp();
			break;
		}
	}

	void MoveUp()
	{
		iTween.MoveTo(this.gameObject, iTween.Hash("y", TargerPosY, "time", targerTime));
		black.GetComponent<Collider>().enabled = true;

		s_blackSprite.alpha += 0.1f;

		if (s_blackSprite.alpha >= 0.75f)
		{
			s_blackSprite.alpha = 0.75f;
		}
			
	}

	void MoveDown()
	{
		iTween.MoveTo(this.gameObject, iTween.Hash("y", startPosY, "time", targerTime));
		black.GetComponent<Collider>().enabled = false;

		s_blackSprite.alpha -= 0.1f;

		if (s_blackSprite.alpha <= 0)
		{
			s_blackSprite.alpha = 0;
		}
	}

	void OnOKButtonClick()
	{
		state = 0;
	}






}
