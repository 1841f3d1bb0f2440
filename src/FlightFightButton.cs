/*
 * Opens the url field through Application.OpenURL when this object receives OnClick.
 */
using UnityEngine;

public class FlightFightButton : MonoBehaviour {

    public string url;

	void Awake () {
	
	}

	void Start () {
	
	}

    void Update()
    { 

    }

    void OnClick()
    {
        Application.OpenURL(url);
    }
}
