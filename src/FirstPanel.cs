using UnityEngine;

/// <summary>
/// First panel of the home screen. Instance is set in Awake, so it stays reachable while the
/// panel is hidden.
/// </summary>
public class FirstPanel : MonoBehaviour
{
    public static FirstPanel Instance;

    void Awake()
    {
        Instance = this;
    }

    public void SetThisActive(bool isActive)
    {
        gameObject.SetActive(isActive);
    }
}
