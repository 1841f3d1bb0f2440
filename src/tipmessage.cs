using UnityEngine;

/// <summary>
/// Home screen toast: tells what an ad or the lucky wheel gave, or why an ad failed.
/// The text is shown by the UIAlertTips in the inspector.
/// </summary>
public class tipmessage : MonoBehaviour
{
    public static tipmessage instance;

    public UIAlertTips alertTips;

    void Awake()
    {
        instance = this;
    }

    public void Setall(string msg)
    {
        alertTips.ShowAlertTips(msg);
    }
}
