/*
 * Turns this object's collider off while GameManager.iWantToBuy is true and back on otherwise,
 * rechecking every frame.
 */
using UnityEngine;

public class ButtonColliderSwitch : MonoBehaviour {

	void Awake () {
	
	}
	
	void Start () {
	
	}

    void Update()
    { 
        if(GameManager.iWantToBuy == true)
        {
            GetComponent<Collider>().enabled = false;
        }
        else
        {
            GetComponent<Collider>().enabled = true;
        }
    }
}
