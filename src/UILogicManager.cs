/*
 * Maps each EUILogicType name to its UI logic singleton, so callers can fetch the logic object by
 * enum or by name string. The table is built once during static initialisation; it reads every
 * listed Instance property and so creates those singletons at that point. Both lookups share the
 * string path, which logs an error and returns null for a null, empty or unregistered name.
 */
using System.Collections.Generic;
using UnityEngine;
public class UILogicManager
{
    /// <summary>
    /// Keys come from the enum's ToString, the same string GetUIName returns, so string and enum
    /// lookups find the same entry.
    /// </summary>
    static Dictionary<string , UILogicBase> m_uiLogic = new Dictionary<string, UILogicBase>()
    {
        { EUILogicType.LoginUI.ToString(),LoginUI.Instance},
        { EUILogicType.RecordUI.ToString(),RecordUI.Instance},
        { EUILogicType.MainUI.ToString(),MainUI.Instance},
        { EUILogicType.BattleEndUI.ToString(),BattleEnd.Instance},
        { EUILogicType.LoadingUI.ToString(),LoadingUI.Instance},
        { EUILogicType.GMUI.ToString(),GMUI.Instance},
        { EUILogicType.MessageBoxUI.ToString(),MessageBoxUI.Instance},
        { EUILogicType.PopWordUI.ToString(),PopWordUI.Instance},
        { EUILogicType.ChangeDayEffectUI.ToString(),ChangeDayEffectUI.Instance},
        { EUILogicType.WaitLoadingUI.ToString(),WaitLoadingUI.Instance},
        { EUILogicType.GameSetUI.ToString(),GameSetUI.Instance}
    };

    #region 扩展方法
    public static string GetUIName(EUILogicType uitype)
    {
        return uitype.ToString();
    }

    /// <summary>
    /// 通过UI名称 获取对应的UILogic
    /// </summary>
    /// <param name="name"></param>
    /// <returns></returns>
    public static UILogicBase GetUILogic(string name)
    {
        if (string.IsNullOrEmpty(name))
        {
            Debug.LogError("UILogicManager GetUILogic name =null");
            return null;
        }
        if (m_uiLogic.ContainsKey(name))
        {
            return m_uiLogic[name];
        }
        Debug.LogError("UILogicManager GetUILogic notfind" + name);
        return null;
    }

    /// <summary>
    /// 通过UI名称 获取对应的UILogic
    /// </summary>
    /// <param name="ltype"></param>
    /// <returns></returns>
    public static UILogicBase GetUILogic(EUILogicType ltype)
    {
        return GetUILogic(ltype.ToString());
    }

    #endregion
}
