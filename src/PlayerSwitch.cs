/*
 * In Awake, spawns one of two player prefabs at this object's position, chosen by the saved
 * "playerSwitch". 0, or a missing key, gives player01, and 1 gives player02. Any other value
 * spawns neither.
 */
using UnityEngine;

public class PlayerSwitch : MonoBehaviour {
	
	public GameObject player01;
	public GameObject player02;
	
	public GameObject playerMoveControl;
	
	void Awake(){
		
        if (PlayerPrefs.GetInt("playerSwitch") == 0)
        {
            GameObject.Instantiate(player01, transform.position, transform.rotation);
        }
        if (PlayerPrefs.GetInt("playerSwitch") == 1)
        {
            GameObject.Instantiate(player02, transform.position, transform.rotation);
        }
	}
	
	void Start ()
	{
		
	}
	
	void Update ()
	{
	}
}
