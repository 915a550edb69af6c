// Stand-in for SDKManager, the ad service's SDK, which is not rebuilt: it logs each request for an
// ad and shows none.
using UnityEngine;

public class SDKManager
{
    private static SDKManager _instance;

    public static SDKManager GetInstance()
    {
        if (_instance == null)
        {
            _instance = new SDKManager();
        }
        return _instance;
    }

    public void RequestAds()
    {
        Debug.Log("SDKManager: ad requested");
    }
}
