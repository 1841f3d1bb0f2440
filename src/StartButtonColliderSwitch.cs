using UnityEngine;

public class StartButtonColliderSwitch : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        // Disables the start button's collider while the reset warning is open, so it cannot be
        // pressed behind it.
        if (startManager.isTrash)
        {
            GetComponent<Collider>().enabled = false;
        }
        else
        {
            GetComponent<Collider>().enabled = true;
        }
	}
}
