using System;
using UnityEngine;

/// <summary>
/// 界面的 MonoBehaviour: its Start hands the panel to its logic's Awake, one frame after the panel
/// is created; its Update runs UpdateAction.
/// </summary>
public class UIMonoBehaviourBase : MonoBehaviour
{
    public UILogicBase logic;
    public Action UpdateAction;

    /// <summary>
    /// A second AddClick on the same object replaces the first.
    /// </summary>
    public void AddClick(GameObject go, VoidDelegate handler)
    {
        UIEventListener.Get(go).onClick = delegate (GameObject obj) { handler(obj); };
    }

    void Start()
    {
        logic.Awake(this);
    }

    void Update()
    {
        if (UpdateAction != null)
        {
            UpdateAction();
        }
    }
}
