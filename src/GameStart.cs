using UnityEngine;

/// <summary>
/// 游戏入口: the MonoBehaviour on the first object. Start loads the save, or makes new data, and
/// opens the title screen; Update drives the timers.
/// </summary>
public class GameStart : MonoBehaviour
{
    void Start()
    {
        if (GameData.Instance.BHaveSave())
        {
            GameData.Instance.Load();
        }
        else
        {
            GameData.Instance.Init();
        }
        LoginUI.Instance.Open();
    }

    void Update()
    {
        TimerManager.Instance.Update();
    }
}
