using UnityEngine;

/// <summary>
/// 界面管理
/// </summary>
public class PanelManager
{
    private static PanelManager _instance;

    //单例模式
    public static PanelManager Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new PanelManager();
            }
            return _instance;
        }
    }

    /// <summary>
    /// Instantiates the view UI/name as a root object of that name, with a UIMonoBehaviourBase that
    /// holds the type's logic.
    /// </summary>
    public GameObject CreatePanel(EUILogicType type)
    {
        string name = UILogicManager.GetUIName(type);
        GameObject panel = Object.Instantiate(Resources.Load<GameObject>("UI/" + name));
        panel.name = name;
        panel.AddComponent<UIMonoBehaviourBase>().logic = UILogicManager.GetUILogic(type);
        return panel;
    }
}
