using UnityEngine;

/// <summary>
/// Flight level toast: tells which item an ad gave. The text is shown by the UIAlertTips in the
/// inspector.
/// </summary>
public class levelTip : MonoBehaviour
{
    public static levelTip instance;

    public UIAlertTips alertTips;

    void Awake()
    {
        instance = this;
    }

    public void ShowTips(string msg)
    {
        alertTips.ShowAlertTips(msg);
    }
}
