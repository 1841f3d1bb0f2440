/*
 * Slides a label sideways and fades it in or out according to state. State is read every frame, so
 * other code can set it to 0 to hide the label or 1 to show it. Start records the starting
 * position and sets an x offset: it comes from the screen's aspect ratio when isAddMoney is set,
 * and is a fixed -0.4 otherwise. The label also starts fully transparent. Visible moves the label
 * toward the target and clamps it there; UnVisible moves it back and clamps it at the start.
 */
using UnityEngine;

public class BecomeVisible : MonoBehaviour {
	public int state;
	private UILabel uiLabel;
	private Transform myTransform;

	private Vector3 startPos;
	private Vector3 targerPos;
	public float targerPosX;
	public float moveSpeed;
	public bool isAllMoney;
	public bool isAddMoney;

	void Awake () {
		uiLabel = GetComponent<UILabel> ();
		myTransform = transform;
	}

	void Start () {
		if (isAddMoney == true) {
			// Integer division makes these aspect checks loose: 1080x1620 gives 540 == 540 and
			// 1080x1920 gives 120 == 120. A screen that matches none of the three keeps the
			// Inspector value of targerPosX.
			if (Screen.width / 2 == Screen.height / 3) 
			{
				targerPosX = -5.6f;
			}
			if (Screen.width / 9 == Screen.height / 16)
			{
				targerPosX = -5.35f;
			}
			if (Screen.width /3 == Screen.height /4)
			{
				targerPosX = -5.9f;
			}
		} else {
			targerPosX = -0.4f;
		}

		startPos = myTransform.position;
		targerPos = new Vector3 (startPos.x + targerPosX, myTransform .position.y, myTransform.position.z);

		if (uiLabel) {
			uiLabel.alpha = 0;
		}
			
	}
	

	void Update () {
		State ();


	}

	void State ()
	{
		switch (state) {
		case 0:
			UnVisible ();
			break;
		case 1:
			Visible ();
			break;
		}
	}

	void Visible ()
	{
		if (uiLabel) {
			uiLabel.alpha += 0.04f;
			if (uiLabel.alpha >= 1) {
				uiLabel.alpha = 1;
			}
		}

		// Translate moves in local space and by a fixed amount each frame. Either sign of
		// moveSpeed moves towards the target, and the position is clamped to it.
		if (moveSpeed < 0) {
			myTransform.Translate (moveSpeed,0,0);
			if (myTransform.position.x <= targerPos.x) {
				myTransform.position = new Vector3 (targerPos.x, myTransform.position.y, myTransform.position.z);
			}
		} else {
			myTransform.Translate (-moveSpeed,0, 0);
			if (myTransform.position.x <= targerPos.x) {
				myTransform.position = new Vector3 (targerPos.x, myTransform.position.y,myTransform.position.z);
			}
		}
	}


	void UnVisible ()
	{
		if (uiLabel) {
			// Fading out runs twice as fast as fading in (0.08 against 0.04 per frame), and both
			// depend on the frame rate.
			uiLabel.alpha -= 0.08f;
			if (uiLabel.alpha <= 0) {
				uiLabel.alpha = 0;
			}
		}

		if (moveSpeed < 0) {
			myTransform.Translate (-moveSpeed, 0, 0);
			if (myTransform.position.x >= startPos.x) {
				myTransform.position = new Vector3 (startPos.x, myTransform.position.y, myTransform.position.z);
			}
		} else {
			myTransform.Translate (moveSpeed,0, 0);
			if (myTransform.position.x >= startPos.x) {
				myTransform.position = new Vector3 (startPos.x,myTransform.position.y, myTransform.position.z);
			}
		}
	}
}
