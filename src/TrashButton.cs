using UnityEngine;

public class TrashButton : MonoBehaviour {

    public GameObject blackGround;
    public GameObject trashWarning;

    private WarningTransform s_trashWarning;
	// Use this for initialization
    void Awake()
    {
        s_trashWarning = trashWarning.GetComponent<WarningTransform>();
    }
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// Flags the reset as pending before opening the warning, which blocks the start button.
    /// </summary>
    void OnClick()
    {
        startManager.isTrash = true;
        s_trashWarning.state = 1;
    }
}
