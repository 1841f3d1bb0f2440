using UnityEngine;
using System.Collections;

/// <summary>
/// Exposes a static instance; TimeMinus only waits one second and is never started here.
/// </summary>
public class Timemanager : MonoBehaviour {
    public static Timemanager instance;

	// Use this for initialization
	void Awake () {
        instance = this;
	}
    void Start () {
	
	}

	// Update is called once per frame
	void Update () {
	}

    IEnumerator TimeMinus()
    {
        yield return new WaitForSeconds(1.0f);
        
    }
}
