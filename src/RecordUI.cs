/*
 * Builds a scrolling list from GameData.Datas and lets the player open an entry or go back. Awake
 * hooks the back button, then LoadData clones a template row per entry and refreshPos scrolls the
 * first in-progress entry near the top. Clickable rows are named "cell" plus their key, which
 * ItemClick parses back to open MainUI. Both click handlers play a sound when sound is on, open
 * the next UI, then close this one.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

internal class RecordUI : UILogicBase
{
    private static RecordUI _instance;

    /// <summary>
    /// 单例模式
    /// </summary>
    public static RecordUI Instance
    {
        // Created on first access and reused afterwards.
        get
        {
            if (RecordUI._instance == null)
            {
                RecordUI._instance = new RecordUI();
            }
            return RecordUI._instance;
        }
    }
    public void Open()
    {
        PanelManager.Instance.CreatePanel(EUILogicType.RecordUI);
    }

    // Use this for initialization
    public override void Awake(UIMonoBehaviourBase uibase)
    {
        base.Awake(uibase);

        mono.AddClick(this.transform.Find("btnBack").gameObject, BackClick);

        LoadData();
        refreshPos();
    }

    public void BackClick(GameObject go)
    {
        if (Singleton<GameData>.Instance.sound)
        {
            Singleton<ComputeManager>.Instance.ClickSound();
        }
        LoginUI.Instance.Open();
        CloseUI();
    }

    public void LoadData()
    {
        Transform ParentNode = this.transform.Find("info/ScrollView/Grid");
        foreach (KeyValuePair<int, DataBase> pair in Singleton<GameData>.Instance.Datas)
        {
            // The template is enabled before cloning so each copy starts active, and disabled
            // again after; with no entries it is never touched.
            GameObject obj = this.transform.Find("info/item").gameObject;
            obj.SetActive(true);
            GameObject newobj = GameObject.Instantiate<GameObject>(obj);
            newobj.name = "cell" + pair.Key.ToString();
            newobj.transform.parent = ParentNode;
            newobj.transform.localScale = Vector3.one;
            newobj.transform.localPosition = Vector3.zero;
            newobj.transform.Find("level").GetComponent<UILabel>().text = pair.Key.ToString();
            // Status 1 shows the in-progress label and status 2 the step count; any other status
            // keeps the template's look and gets no click handler.
            if (pair.Value.status == 1)
            {
                newobj.transform.Find("des4").gameObject.SetActive(false);
                newobj.transform.Find("des3").gameObject.SetActive(true);
                newobj.transform.Find("des3").GetComponent<UILabel>().text = "攻略中";
                mono.AddClick(newobj, ItemClick);
            }
            else if (pair.Value.status == 2)
            {
                newobj.transform.Find("des4").gameObject.SetActive(false);
                newobj.transform.Find("des1").gameObject.SetActive(true);
                newobj.transform.Find("des2").gameObject.SetActive(true);
                newobj.transform.Find("value").gameObject.SetActive(true);
                newobj.transform.Find("value").GetComponent<UILabel>().text = pair.Value.step.ToString();
                mono.AddClick(newobj, ItemClick);
            }
            obj.SetActive(false);
        }
        // Asks the UIGrid to lay out the newly added cells.
        ParentNode.gameObject.GetComponent<UIGrid>().repositionNow = true;
    }

    public void ItemClick(GameObject go)
    {
        if (Singleton<GameData>.Instance.sound)
        {
            Singleton<ComputeManager>.Instance.ClickSound();
        }
        // Substring(4) strips "cell": a row named "cell12" opens MainUI with 12.
        MainUI.Instance.Open(Convert.ToInt32(go.name.Substring(4)));
        CloseUI();
    }

    private void refreshPos()
    {
        // Key of the first status-1 entry in Datas iteration order, or 0 when there is none.
        int record = 0;
        foreach (KeyValuePair<int, DataBase> pair in Singleton<GameData>.Instance.Datas)
        {
            if (pair.Value.status == 1)
            {
                record = pair.Key;
                break;
            }
        }

        int offset = 0;
        // Keys up to 3 need no scroll; record 7 gives offset 4.
        if (record > 3)
        {
            offset = record - 3;
        }

        UIScrollView scrollView = this.transform.Find("info/ScrollView").GetComponent<UIScrollView>();
        if (scrollView == null)
            return;
        UIGrid grid = scrollView.transform.Find("Grid").GetComponent<UIGrid>();
        if (grid == null)
            return;
        Vector3 pos = scrollView.transform.localPosition;
        // With cellHeight 100 and offset 4, y goes from 0 to 400, and clipOffset.y below becomes
        // -400 to match.
        pos.y += offset * grid.cellHeight;
        scrollView.transform.localPosition = pos;

        Vector2 p = scrollView.panel.clipOffset;
        p.y = -pos.y;
        scrollView.panel.clipOffset = p;
    }
}
