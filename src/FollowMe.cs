using UnityEngine;

public class FollowMe : MonoBehaviour {

	public Camera cam;
	public GameObject player;
	public GameObject line;
	private bool isClick;
	public Transform enmitter;
	private GameObject testLine;
	private RaycastHit hit = new RaycastHit();

	void Start () {
		Debug.Log (System.DateTime.Now);
	}
	

	/// <summary>
	/// While the mouse is held, the player snaps to the ray hit point at its own z. A press with
	/// nothing under the cursor is ignored; a release ends the hold wherever the cursor is.
	/// </summary>
	void Update () {



		Ray ray = cam.ScreenPointToRay (Input.mousePosition);
		Physics.Raycast (ray, out hit, 100 );
		if (null != hit.transform) {
			if (isClick == true) {
				Vector3 targerPos = new Vector3 (hit.point.x,hit.point.y, transform.position.z );
				player.transform.position = targerPos;
			}
			if (Input.GetMouseButtonDown (0)) {
				isClick = true;
				// Every press spawns a new line at the hit point.
				testLine = Instantiate (line,hit.point,enmitter.rotation) as GameObject;
			}
		}
		if (Input.GetMouseButtonUp (0)) {
			isClick = false;

		}

	}
}
