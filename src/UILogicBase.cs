using UnityEngine;

/// <summary>
/// 界面逻辑基类: Awake binds the panel's MonoBehaviour, GameObject and Transform.
/// </summary>
public class UILogicBase
{
    protected UIMonoBehaviourBase mono;
    protected GameObject gameObject;
    protected Transform transform;

    public virtual void Awake(UIMonoBehaviourBase uibase)
    {
        mono = uibase;
        gameObject = uibase.gameObject;
        transform = uibase.transform;
    }

    public void CloseUI()
    {
        Object.Destroy(gameObject);
    }
}
