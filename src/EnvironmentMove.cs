/*
 * Scrolls two background parts vertically at moveSpeed times GameManager.speedUp while the game is
 * not over. A part that drops to y -12 or below is placed distanceY above the other part, so the
 * pair loops endlessly. distanceY is the gap measured once in Start: parts at 0 and 12 give 12, so
 * a part reaching -12 jumps to 12.
 */
using UnityEngine;

public class EnvironmentMove : MonoBehaviour {
	public Transform part01Transform;
	public Transform part02Transform;
 
	public float moveSpeed;
	private float posY01;
	private float posY02;
	private float distanceY;
	void Start () {
		DistanceY ();
	}


	void Update () {
		if (GameManager.isGameOver == false) {
			Part01Transform ();
			Part02Transform ();
		}
	}

	void Part01Transform ()
	{
		part01Transform.Translate (0, moveSpeed * GameManager.speedUp * Time.deltaTime, 0);
		float posY = part01Transform.position.y;
		if (posY <= -12) {
			Vector3 v3 = new Vector3 (part01Transform.position.x, part02Transform.position.y + distanceY, part01Transform.position.z);
			part01Transform.position = v3;
		}

	}

	void Part02Transform ()
	{
		part02Transform.Translate (0, moveSpeed * GameManager.speedUp  * Time.deltaTime, 0);
		float posY = part02Transform.position.y;
		if (posY <= -12) {
			Vector3 v3 = new Vector3 (part02Transform.position.x, part01Transform.position.y + distanceY, part02Transform.position.z);
			part02Transform.position = v3;

		}
	}

	void DistanceY ()
	{
		distanceY = part02Transform.position.y - part01Transform.position.y;
	}
}
