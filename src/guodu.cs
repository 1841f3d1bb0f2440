using UnityEngine;

/// <summary>
/// Hides the first panel once when this object starts.
/// </summary>
public class guodu : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
        FirstPanel.Instance.SetThisActive(false);
    }

    // Update is called once per frame
    void Update()
    {

    }
}
