/*
 * Implements SDKCallback with fixed behaviour: the notification methods only log their arguments
 * through Debug.LogError, and the query methods return constants.
 */
using UnityEngine;
using System.Collections.Generic;

public class SDKCallbackImpl : SDKCallback
{
    public void OnGotServerData(string data,List<GRewardItem> items )
    {
        Debug.LogError("OnGotServerData:"+data);
    }

    public void UseUIMode(int modeId)
    {
        Debug.LogError("UseUIMode:" + modeId);
    }

    public string GetUserData()
    {
        // A fixed comma-separated list of underscore-joined number triples, returned on every
        // call.
        string data = "100_1_5,101_1_3,102_1_1,103_0_0,104_0_0";
        return data;
    }

    public void OnMailCountChanged(int count)
    {
        Debug.LogError("onMailCountChanged:" + count);
    }

    public int GetGameLevel(bool isMax)
    {
        // Returns 1 whatever isMax is.
        return 1;
    }

    public int GetMaxScore()
    {
        return 111;
    }

    public void JumpPage(string data)
    {
        Debug.LogError("JumpPage(有需求的时候才需要实现该接口):" + data);
    }

    public void ShowTips(string tip)
    {
        Debug.LogError("ShowTips:" + tip);
    }
}
