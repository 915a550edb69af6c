using System;
using UnityEngine;

/// <summary>
/// 模式基类: a mode's map, score and pace. A mode starts paused. Its step interval starts at
/// _run_max, and each level up shortens it by _run_val, never below _run_min.
/// </summary>
public abstract class MoldBase
{
    protected moldType _type;
    protected int _level;
    protected int _speed;
    protected int _score;
    protected bool _stop = true;
    protected int[,] vmap;
    protected int[] mapCache;
    protected int width;
    protected int height;

    protected float _run_max;
    protected float _run_min;
    protected float _run_val;
    private float _run_timepoint;

    //升级闪烁的节奏
    private const float _hearten_timestamp = 0.1f;
    private float _hearten_timepoint;

    //分数回调(score, type)
    public Action<int, int> scoreFun;
    //地图回调, 按行展开的地图
    public Action<int[]> sceneFun;

    public MoldBase(moldType type)
    {
        this._type = type;
    }

    public int Width
    {
        get { return this.width; }
        set { this.width = value; }
    }

    public int Height
    {
        get { return this.height; }
        set { this.height = value; }
    }

    public abstract void PauseOrStart();
    public abstract void Left(bool state);
    public abstract void Right(bool state);
    public abstract void Top(bool state);
    public abstract void Bottom(bool state);
    public abstract void Rotate(bool state);
    public abstract void Reset();
    public abstract void Update();
    public abstract void GameOverShow();

    public void StartOrStop(bool stop)
    {
        this._stop = stop;
    }

    public void GameOver()
    {
        this.GameOverShow();
    }

    public void runLevelUp(int score)
    {
        this._level++;
        this._run_max = Math.Max(this._run_min, this._run_max - this._run_val);
    }

    /// <summary>
    /// False while stopped; else true once per step interval of game time.
    /// </summary>
    protected bool run_stamp()
    {
        if (this._stop)
        {
            return false;
        }
        return stamp(ref this._run_timepoint, this._run_max);
    }

    protected bool hearten_stamp()
    {
        return stamp(ref this._hearten_timepoint, _hearten_timestamp);
    }

    /// <summary>
    /// As MainUI.move_stamp: true once the time point passes the interval, keeping the remainder.
    /// </summary>
    private static bool stamp(ref float timepoint, float timestamp)
    {
        if (timepoint > timestamp)
        {
            timepoint = timepoint % timestamp;
            return true;
        }
        timepoint += Time.deltaTime;
        return false;
    }
}
