using UnityEngine;

/// <summary>
/// 结算界面: whether the level is won and, when won, in how many steps.
/// </summary>
public class BattleEnd : UILogicBase
{
    private static BattleEnd _instance;

    //单例模式
    public static BattleEnd Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new BattleEnd();
            }
            return _instance;
        }
    }

    private GameObject panel;
    private bool win;
    private int step;

    /// <summary>
    /// Won when each of the level's count targets is met. A win on the last round reaches it twice,
    /// from MainUI.ShowResult and from MainUI.Update, so while the panel is open a further Open
    /// changes nothing.
    /// </summary>
    public void Open(int step, int count, bool win1, bool win2)
    {
        if (panel)
        {
            return;
        }
        this.step = step;
        this.win = win1 && (count < 2 || win2);
        panel = PanelManager.Instance.CreatePanel(EUILogicType.BattleEndUI);
    }

    public override void Awake(UIMonoBehaviourBase uibase)
    {
        base.Awake(uibase);

        mono.AddClick(transform.Find("btnNext").gameObject, NextClick);
        mono.AddClick(transform.Find("btnBack").gameObject, BackClick);

        transform.Find("win").gameObject.SetActive(win);
        transform.Find("lose").gameObject.SetActive(!win);
        transform.Find("btnNext").gameObject.SetActive(win);
        transform.Find("win/step").GetComponent<UILabel>().text = step.ToString();
    }

    void NextClick(GameObject go)
    {
        MainUI.Instance.NextForm();
        CloseUI();
    }

    void BackClick(GameObject go)
    {
        CloseUI();
        MainUI.Instance.BackClick(go);
    }
}
