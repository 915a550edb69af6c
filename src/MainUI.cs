/*
 * Drives one level screen: it lays out one or two target numbers, lets the player queue operation
 * signs, and sends the queue to ComputeManager up to five times per level. LoadData reads the
 * level from GameData, picks the one- or two-target layout, and hooks Update and the
 * ShowTargets/ShowResult callbacks into ComputeManager. Each button press appends a sign string to
 * signs and a cloned sprite to controls, in press order. ShowResult removes the head of controls
 * at once, and move removes the head of signs when its fly-in animation lands. Update either steps
 * that animation or advances ComputeManager, and opens BattleEnd when the level ends.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

class MainUI : UILogicBase
{
    /// <summary>
    /// Created lazily by Instance; UILogicManager's static table also holds this same object, so
    /// one MainUI serves every level played.
    /// </summary>
    private static MainUI _instance;

    /// <summary>
    /// Key into GameData.Instance.Datas; Open sets it, NextForm increments it and BackClick resets
    /// it to 0.
    /// </summary>
    public int id;

    /// <summary>
    /// Each label has a twin with a trailing underscore; every write in this class sets both, and
    /// the twin sits a few pixels away (e.g. -37,57 against -32,50).
    /// </summary>
    private UILabel target1 = null;
    private UILabel target1_ = null;

    private UILabel target2 = null;
    private UILabel target2_ = null;

    private UILabel result1 = null;
    private UILabel result1_ = null;

    private UILabel result2 = null;
    private UILabel result2_ = null;

    public MainUI()
    { }

    public static MainUI Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new MainUI();
            }
            return _instance;
        }
    }

    /// <summary>
    /// 打开界面 此界面的逻辑处理
    /// </summary>
    public void Open(int id)
    {
        PanelManager.Instance.CreatePanel(EUILogicType.MainUI);
        this.id = id;
    }

    //绑定界面
    public override void Awake(UIMonoBehaviourBase uibase)
    {
        base.Awake(uibase);

        // RefreshForm binds the labels and buttons and then calls LoadData, so the panel is filled
        // on its first show.
        RefreshForm();
    }

    public void LoadData()
    {
        // An unknown id returns before any state is reset, so the previous level's labels, rounds
        // and queued signs stay as they were.
        if (!GameData.Instance.Datas.ContainsKey(id))
        {
            return;
        }

        DataBase data = GameData.Instance.Datas[id];

        Transform headValue = gameObject.transform.Find("head/value");
        headValue.GetComponent<UILabel>().text = "第" + id + "关";

        // Two-target layout: target1/result1 are right-pivoted left of centre and target2/result2
        // are left-pivoted right of centre, mirrored at x = ±37 (twins at ±32), so each number
        // grows away from the middle.
        if (data.target2 > 0)
        {
            Vector3 pos = Vector3.zero;

            target2.gameObject.SetActive(true);
            target2_.gameObject.SetActive(true);

            target1.text = data.target1.ToString();
            target1_.text = data.target1.ToString();

            target1.rawPivot = UIWidget.Pivot.Right;
            target1_.rawPivot = UIWidget.Pivot.Right;

            pos.x = -37f;
            pos.y = 57f;
            target1.transform.localPosition = pos;

            pos.x = -32f;
            pos.y = 50f;
            target1_.transform.localPosition = pos;

            target2.text = data.target2.ToString();
            target2_.text = data.target2.ToString();

            target2.rawPivot = UIWidget.Pivot.Left;
            target2_.rawPivot = UIWidget.Pivot.Left;

            pos.x = 37f;
            pos.y = 57f;
            target2.transform.localPosition = pos;

            pos.x = 32f;
            pos.y = 50;
            target2_.transform.localPosition = pos;

            result2.gameObject.SetActive(true);
            result2_.gameObject.SetActive(true);

            result1.rawPivot = UIWidget.Pivot.Right;
            result1_.rawPivot = UIWidget.Pivot.Right;

            pos.x = -37f;
            pos.y = -121f;
            result1.transform.localPosition = pos;

            pos.x = -32f;
            pos.y = -128f;
            result1_.transform.localPosition = pos;

            result2.rawPivot = UIWidget.Pivot.Left;
            result2_.rawPivot = UIWidget.Pivot.Left;

            pos.x = 37f;
            pos.y = -121f;
            result2.transform.localPosition = pos;

            pos.x = 32f;
            pos.y = -128f;
            result2_.transform.localPosition = pos;

            // count tells BattleEnd how many targets the level has; pos2 and pos3 are where the
            // flying sign lands for result1 and result2 (see move).
            count = 2;
            pos2.x = -92f;
            pos2.y = 156;

            pos3.x = 78f;
            pos3.y = 156;
        }
        else
        {
            // Single-target layout: the second pair is hidden and the first pair is centred by
            // zeroing x, keeping whatever y the label already has.
            target1.text = data.target1.ToString();
            target1_.text = data.target1.ToString();

            target2.gameObject.SetActive(false);
            target2_.gameObject.SetActive(false);

            Vector3 pos = target1.transform.localPosition;

            pos.x = 0;
            target1.transform.localPosition = pos;

            pos = target1_.transform.localPosition;
            pos.x = 0;
            target1_.transform.localPosition = pos;

            target1.rawPivot = UIWidget.Pivot.Center;
            target1_.rawPivot = UIWidget.Pivot.Center;

            result2.gameObject.SetActive(false);
            result2_.gameObject.SetActive(false);

            pos = result1.transform.localPosition;
            pos.x = 0;
            result1.transform.localPosition = pos;

            pos = result1_.transform.localPosition;
            pos.x = 0;
            result1_.transform.localPosition = pos;

            count = 1;
            result1.width = 500;
            result1_.width = 500;

            result1.rawPivot = UIWidget.Pivot.Center;
            result1_.rawPivot = UIWidget.Pivot.Center;
            pos2.x = -13f;
            pos2.y = 156;
        }

        // Hooking Update into the panel's per-frame callback starts move_stamp/move and
        // ComputeManager.Update running for this level.
        ComputeManager.Instance.Start(data.target1, data.target2);
        mono.UpdateAction = Update;

        ComputeManager.Instance.ShowTargets = ShowTarget;
        ComputeManager.Instance.ShowResult = ShowResult;

        // Five rounds per level; GoClick spends one per press and the btnGo label shows the
        // remainder as n/5.
        cycle = 5;

        UILabel text1 = transform.Find("btnGo/text1").GetComponent<UILabel>();
        UILabel text1_ = transform.Find("btnGo/text1_").GetComponent<UILabel>();

        if (text1 != null && text1_ != null)
        {
            text1.text = "5/5";
            text1_.text = "5/5";
        }

        // Resetting round state here lets NextForm reuse this instance for the following level:
        // signs still queued from the last level leave the grid, and the next clone is number 1.
        result = string.Empty;

        foreach (GameObject control in controls)
        {
            UnityEngine.Object.Destroy(control);
        }
        controls.Clear();
        signs.Clear();
        index = 1;

        // endCycle stays false until ShowResult reports a final state.
        endCycle = false;
    }

    public void RefreshForm()
    {
        // Re-finds every info label and sets both labels of each pair to "0" before LoadData fills
        // them in. All six operation buttons share BtnClick, which tells them apart by GameObject
        // name.
        target1 = gameObject.transform.Find("info/target1").GetComponent<UILabel>();
        target1.text = "0";

        target1_ = gameObject.transform.Find("info/target1_").GetComponent<UILabel>();
        target1_.text = "0";

        target2 = gameObject.transform.Find("info/target2").GetComponent<UILabel>();
        target2.text = "0";

        target2_ = gameObject.transform.Find("info/target2_").GetComponent<UILabel>();
        target2_.text = "0";

        result1 = gameObject.transform.Find("info/result1").GetComponent<UILabel>();
        result1.text = "0";

        result1_ = gameObject.transform.Find("info/result1_").GetComponent<UILabel>();
        result1_.text = "0";

        result2 = gameObject.transform.Find("info/result2").GetComponent<UILabel>();
        result2.text = "0";

        result2_ = gameObject.transform.Find("info/result2_").GetComponent<UILabel>();
        result2_.text = "0";

        mono.AddClick(transform.Find("btnBack").gameObject, BackClick);

        mono.AddClick(transform.Find("btn1").gameObject, BtnClick);
        mono.AddClick(transform.Find("btn2").gameObject, BtnClick);
        mono.AddClick(transform.Find("btn3").gameObject, BtnClick);
        mono.AddClick(transform.Find("btn4").gameObject, BtnClick);
        mono.AddClick(transform.Find("btn5").gameObject, BtnClick);
        mono.AddClick(transform.Find("btn6").gameObject, BtnClick);

        mono.AddClick(transform.Find("btnRefresh").gameObject, RefreshClick);

        mono.AddClick(transform.Find("btnGo").gameObject, GoClick);

        LoadData();
    }

    public void NextForm()
    {
        // Moves to the next level key and rebuilds the screen on the same instance; if GameData
        // has no such key, LoadData returns early and the finished level's content stays.
        id++;
        RefreshForm();
    }

    void Update()
    {
        // On a tick with queued signs the animation advances and ComputeManager skips that frame;
        // on every other frame ComputeManager.Update runs.
        if (move_stamp())
        {
            move();
        }
        else
        {
            ComputeManager.Instance.Update();
        }

        // The end panel opens only once all five rounds are spent, the result animation has
        // finished, no queued signs remain and the last ShowResult reported a final state; a "win"
        // opens it directly from ShowResult instead. Clearing endCycle opens it once, not every
        // frame.
        if(cycle <= 0 && moveIndex >= maxMoveIndex && signs.Count == 0 && endCycle == true)
        {
            endCycle = false;
            openEnd();
        }
    }

    /// <summary>
    /// Animation tick interval in seconds; 0 turns ticks off entirely.
    /// </summary>
    protected float _move_timestamp = 0.01f;
    protected float _move_timepoint = 0;

    /// <summary>
    /// Returns true on a frame where more than 0.01 s has built up since the last tick, the
    /// animation has steps left and signs is non-empty. The modulo keeps the overshoot (0.013
    /// becomes 0.003), though the tick frame itself adds no deltaTime. moveIndex still advances
    /// when signs is empty, so the animation can run out without move being called.
    /// </summary>
    protected bool move_stamp()
    {
        if (_move_timestamp == 0)
        {
            return false;
        }

        if (_move_timepoint > _move_timestamp)
        {
            _move_timepoint = _move_timepoint % _move_timestamp;

            if (moveIndex >= maxMoveIndex)
            {
                return false;
            }
            ++moveIndex;

            if (signs.Count == 0)
            {
                return false;
            }

            return true;
        }

        _move_timepoint += Time.deltaTime;
        return false;
    }

    void ShowTarget(List<string> targets)
    {

    }

    int cycle = 5;

    Vector3 pos1;
    Vector3 pos2;
    /// <summary>
    /// pos1 is the moving sprite's current position; pos2 and pos3 are its destinations for result
    /// slots 0 and 1.
    /// </summary>
    Vector2 pos3;

    /// <summary>
    /// Starting at maxMoveIndex means no animation is running; ShowResult sets it to 0 to start a
    /// flight, and move_stamp counts it up to 8.
    /// </summary>
    int moveIndex = maxMoveIndex;
    const int maxMoveIndex = 8;

    /// <summary>
    /// Result slot (0 or 1) that the current flight targets.
    /// </summary>
    int resultIndex = 0;
    /// <summary>
    /// Text written into the target slot when the flight lands.
    /// </summary>
    string result;

    private bool endCycle = false;
    /// <summary>
    /// Callback from ComputeManager. "win" and "not" set endCycle, and "win" also opens BattleEnd
    /// at once and records the level. Any other string is the new value for slot index: the head
    /// control is hidden, and the move sprite is shown at (-275, 7) carrying the sign. After 0.2 s
    /// the hidden control leaves the grid and is destroyed, and the new first control is placed at
    /// cell 0.
    /// </summary>
    void ShowResult(int index, string sign, string result)
    {
        // Cleared first so that only a final result arms the end check in Update.
        endCycle = false;

        if (result == "win")
        {
            openEnd(true, index);
            endCycle = true;
            return;
        }
        else if(result == "not")
        {
            endCycle = true;
            return;
        }

        if (controls.Count == 0)
        {
            return;
        }

        this.result = result;

        // Restarting the counter at 0 lets move_stamp drive move through steps 1 to 8.
        moveIndex = 0;

        resultIndex = index;

        GameObject go = controls[0];
        go.SetActive(false);

        pos1.x = -275;
        pos1.y = 7f;

        UISprite sprite = transform.Find("move").GetComponent<UISprite>();
        if (sprite != null)
        {
            sprite.gameObject.SetActive(true);
            sprite.transform.localPosition = pos1;
        }

        UILabel text = transform.Find("move/sign").GetComponent<UILabel>();
        UILabel text_ = transform.Find("move/sign_").GetComponent<UILabel>();
        if (text != null && text_ != null)
        {
            text.text = sign;
            text_.text = sign;
        }

        // The callback disposes its own tick handler, so it runs once.
        TimerManager.Instance.Schedule(0.2f, delegate (Timer timer)
        {
            TimerManager.Instance.Dispose(timer.onTimerTick);

            controls.Remove(go);

            Transform tran = transform.Find("text/Scroll View/Grid");
            UIGrid grid = tran.GetComponent<UIGrid>();
            grid.RemoveChild(go.transform);
            UnityEngine.Object.Destroy(go);
            // index is the next clone number, so it drops with each removed control.
            this.index--;

            refreshPos(1);
        }, true);
    }

    /// <summary>
    /// Steps 1-5 each move the sprite by the remaining distance divided by the steps left before
    /// step 6, which gives equal fifths. With two targets and slot 0, dx = -92 - (-275) = 183, so
    /// the sprite moves 36.6 per step and reaches -92 on step 5. Step 6 hides it and enlarges the
    /// slot font to 80. Step 7 shrinks the font to 65, drops the consumed sign and writes the
    /// result. Step 8 only hides the sprite again.
    /// </summary>
    void move()
    {
        if (moveIndex <= 0)
        {
            return;
        }

        float x;
        float y;

        UILabel t1;
        UILabel t2;

        if (resultIndex == 0)
        {
            t1 = result1;
            t2 = result1_;

            x = pos2.x - pos1.x;
            y = pos2.y - pos1.y;
        }
        else if (resultIndex == 1)
        {
            t1 = result2;
            t2 = result2_;

            x = pos3.x - pos1.x;
            y = pos3.y - pos1.y;
        }
        else
        {
            return;
        }

        UISprite move = transform.Find("move").GetComponent<UISprite>();

        if (moveIndex < 6)
        {
            x = x / (6 - moveIndex);
            y = y / (6 - moveIndex);
        }
        else
        {
            x = y = 0;
            move.gameObject.SetActive(false);
        }

        pos1.x += x;
        pos1.y += y;

        move.transform.localPosition = pos1;

        if(moveIndex == 6)
        {
            t1.fontSize = 80;
            t2.fontSize = 79;
        }
        else if(moveIndex == 7)
        {
            t1.fontSize = 65;
            t2.fontSize = 64;

            signs.Remove(signs[0]);

            t1.text = result;
            t2.text = result;
        }
    }

    /// <summary>
    /// count and the two text comparisons tell BattleEnd how many targets there are and whether
    /// each result label matches its target. On a win the level's status becomes 2 and its step is
    /// stored. The next level's status moves from 0 to 1 only when that level exists and is still
    /// 0, so a higher status is never lowered. GameData is then saved.
    /// </summary>
    void openEnd(bool win = false, int step = 0)
    {
        BattleEnd.Instance.Open(step, count, target1.text == result1.text, target2.text == result2.text);
        TimerManager.Instance.Schedule(0.6f, delegate (Timer timer)
        {
            TimerManager.Instance.Dispose(timer.onTimerTick);
        }, true);

        if(win)
        {
            GameData.Instance.Datas[id].status = 2;
            GameData.Instance.Datas[id].step = step;

            if(GameData.Instance.Datas.ContainsKey(id + 1) && GameData.Instance.Datas[id + 1].status == 0)
            {
                GameData.Instance.Datas[id + 1].status = 1;
            }

            GameData.Instance.Save();
        }
    }

    /// <summary>
    /// count is the level's number of targets (1 or 2); index is the 1-based number of the next
    /// clone and also its grid slot. signs and controls hold the same presses in order, though
    /// ShowResult drops a control before move drops its sign.
    /// </summary>
    int count = 0;
    int index = 1;
    List<string> signs = new List<string>();
    List<GameObject> controls = new List<GameObject>();

    public void BackClick(GameObject go)
    {
        // The click sound plays only when the sound setting is on; every handler below does the
        // same.
        if (GameData.Instance.sound)
        {
            ComputeManager.Instance.ClickSound();
        }

        PanelManager.Instance.CreatePanel(EUILogicType.RecordUI);

        CloseUI();

        id = 0;
        count = 0;
        index = 1;

        signs.Clear();
        controls.Clear();
    }

    public void BtnClick(GameObject go)
    {
        if (GameData.Instance.sound)
        {
            ComputeManager.Instance.ClickSound();
        }

        // Matches on the button's GameObject name, so a name outside btn1-btn6 adds nothing. Each
        // case appends the operation string that ComputeManager receives and clones the matching
        // signN sprite.
        switch (go.name)
        {
            case "btn1":
                signs.Add("+1");
                addSign("sign1");
                break;
            case "btn2":
                signs.Add("-1");
                addSign("sign2");
                break;
            case "btn3":
                signs.Add("x2");
                addSign("sign3");
                break;
            case "btn4":
                signs.Add("%2");
                addSign("sign4");
                break;
            case "btn5":
                signs.Add("平方");
                addSign("sign5");
                break;
            case "btn6":
                signs.Add("立方");
                addSign("sign6");
                break;
        }

    }

    /// <summary>
    /// The template under text/ is switched on briefly so the clone comes out active, then hidden
    /// again. The clone is named after the template plus index (sign1 with index 1 gives sign11),
    /// parented to the grid at unit scale and placed at its 1-based slot. After the first press
    /// index is 2, and refreshPos(1) puts the clone at x = 0.
    /// </summary>
    private void addSign(string name)
    {
        UISprite sprite = transform.Find("text/" + name).gameObject.GetComponent<UISprite>();

        if(sprite == null)
        {
            return;
        }

        Transform tran = transform.Find("text/Scroll View/Grid");
        UIGrid grid = tran.GetComponent<UIGrid>();

        if(grid == null)
        {
            return;
        }

        sprite.gameObject.SetActive(true);

        UISprite obj = UnityEngine.Object.Instantiate(sprite);
        obj.name = name + index.ToString();
        obj.transform.parent = tran;
        obj.transform.localScale = Vector3.one;
        sprite.gameObject.SetActive(false);

        controls.Add(obj.gameObject);
        index++;

        refreshPos(index - 1);
    }

    /// <summary>
    /// Undoes the newest press: its control leaves the grid and is destroyed, and its sign is
    /// dropped.
    /// </summary>
    public void RefreshClick(GameObject go)
    {
        if (GameData.Instance.sound)
        {
            ComputeManager.Instance.ClickSound();
        }

        if (controls.Count == 0)
        {
            return;
        }

        Transform tran = transform.Find("text/Scroll View/Grid");
        UIGrid grid = tran.GetComponent<UIGrid>();

        GameObject obj = controls[controls.Count - 1];

        controls.Remove(obj);
        grid.RemoveChild(obj.transform);
        UnityEngine.Object.Destroy(obj);

        signs.RemoveAt(signs.Count - 1);

        index--;

        if (controls.Count == 0)
        {
            return;
        }

        // Positions only the new last control, which sits at index-1 after the decrement.
        refreshPos(index - 1);
    }

    /// <summary>
    /// Each press spends one of the five rounds and submits the whole queue to ComputeManager;
    /// results come back through ShowResult. With no rounds left, a press only plays the click
    /// sound.
    /// </summary>
    public void GoClick(GameObject go)
    {
        if (GameData.Instance.sound)
        {
            ComputeManager.Instance.ClickSound();
        }

        if (cycle == 0)
        {
            return;
        }

        ComputeManager.Instance.Calculate(signs);

        cycle--;

        UILabel text1 = transform.Find("btnGo/text1").GetComponent<UILabel>();
        UILabel text1_ = transform.Find("btnGo/text1_").GetComponent<UILabel>();

        if (text1 != null && text1_ != null)
        {
            text1.text = cycle.ToString() + "/5";
            text1_.text = cycle.ToString() + "/5";
        }
    }

    /// <summary>
    /// Places controls[i-1] at x = (i-1) * cellWidth, with i 1-based, and ignores any i outside
    /// 1..controls.Count.
    /// </summary>
    private void refreshPos(int i)
    {
        if (controls.Count == 0 || controls.Count < i || i < 1)
        {
            return;
        }

        UISprite sprite = transform.Find("text/sign1").gameObject.GetComponent<UISprite>();

        Transform tran = transform.Find("text/Scroll View/Grid");
        UIGrid grid = tran.GetComponent<UIGrid>();

        if(grid == null)
        {
            return;
        }

        GameObject obj = controls[i - 1];
        Vector3 pos = Vector3.zero;
        pos.x = (i-1) * grid.cellWidth;
        obj.transform.localPosition = pos;

        Transform tf = transform.Find("text/Scroll View");
        UIScrollView sc = tf.GetComponent<UIScrollView>();

        if(sc != null)
        {
            Vector3 vector = sc.transform.localPosition;
            // The view starts at -(panel width - template width)/2 and shifts further left only
            // when the placed cell's right edge passes the panel width. For example, with panel
            // 500, cell 80 and i = 7, the right edge is 80 + 480 = 560, so the shift is -60.
            // clipOffset gets the opposite x, so the clipped window stays in place while the
            // content moves.
            vector.x = -(sc.panel.width - sprite.width) / 2;

            float offSet = sc.panel.width - (grid.cellWidth + pos.x);
            if(offSet >=0)
            {
                offSet = 0;
            }

            vector.x += offSet;

            sc.transform.localPosition = vector;

            Vector2 offset = sc.panel.clipOffset;
            offset.x = -vector.x;
            sc.panel.clipOffset = offset;
        }

    }
} 
