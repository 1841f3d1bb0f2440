/*
 * Handles both answers to the trash warning: each one closes the warning by setting state 3 and
 * clears the shared trash flag.
 */
using UnityEngine;

public class TrashWarning : MonoBehaviour {

    private WarningTransform s_warning;
	// Use this for initialization
    void Awake()
    {
        s_warning = GetComponent<WarningTransform>();
    }
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnCancleClick()
    {
        s_warning.state = 3;
        startManager.isTrash = false;
    }
    void OnOkClick()
    {
        s_warning.state = 3;
        startManager.isTrash = false;
        // Confirming erases all saved preferences and then quits.
        PlayerPrefs.DeleteAll();
        Application.Quit();
    }
}
