using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// UI 提示系统
/// </summary>
public class UIAlertTips : MonoBehaviour
{
    /// <summary>
    /// 预制体
    /// </summary>                                                       
    public GameObject TipPrefabs;
    /// <summary>
    /// 每次提示的对象。
    /// </summary>
    private GameObject Tips;

    /// <summary>
    /// Kept across scene loads so tips can be shown from any scene.
    /// </summary>
    void Awake()
    {
        DontDestroyOnLoad(this.gameObject);
    }
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
    /// <summary>
    /// 显示提示
    /// </summary>
    /// <param name="txttips"></param>
    public void ShowAlertTips(string txttips)
    {
        GameObject tip;
        // Each call creates a new tip parented here; this class never destroys it.
        tip = Instantiate(TipPrefabs) as GameObject;
        tip.transform.parent = this.transform;
        // Reset after reparenting, which can otherwise change the local scale.
        tip.transform.localScale = Vector3.one;
        tip.GetComponent<Text>().text = txttips;
    }
}
