using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 关卡计算: applies the queued signs one at a time, every half second of game time, so that MainUI
/// can animate each result; then tells whether the level is won.
/// </summary>
public class ComputeManager : Singleton<ComputeManager>
{
    public Action<List<string>> ShowTargets;
    public Action<int, string, string> ShowResult;

    private const float interval = 0.5f;
    private int target1;
    private int target2;
    private int value1;
    private int value2;
    private int step;
    private List<string> queue = new List<string>();
    private bool running;
    private float lastTime;
    private int backGroundSound;

    /// <summary>
    /// A new level; it has a second target only when target2 > 0.
    /// </summary>
    public void Start(int target1, int target2)
    {
        this.target1 = target1;
        this.target2 = target2;
        value1 = value2 = step = 0;
        queue.Clear();
        running = false;
    }

    /// <summary>
    /// Takes a copy, since MainUI goes on removing signs from its own list while it animates them.
    /// </summary>
    public void Calculate(List<string> signs)
    {
        queue = new List<string>(signs);
        running = true;
        lastTime = Time.time;
    }

    /// <summary>
    /// Each interval: the next sign goes to value 1, or to value 2 once value 1 meets target 1.
    /// One interval after the last sign: ShowResult(steps, "", "win") or ShowResult(0, "", "not").
    /// </summary>
    public void Update()
    {
        if (!running || Time.time - lastTime < interval)
        {
            return;
        }
        lastTime = Time.time;
        if (queue.Count > 0)
        {
            string sign = queue[0];
            queue.RemoveAt(0);
            step++;
            if (target2 > 0 && value1 == target1)
            {
                value2 = Apply(value2, sign);
                ShowResult(1, sign, value2.ToString());
            }
            else
            {
                value1 = Apply(value1, sign);
                ShowResult(0, sign, value1.ToString());
            }
            return;
        }
        running = false;
        if (value1 == target1 && (target2 <= 0 || value2 == target2))
        {
            ShowResult(step, "", "win");
        }
        else
        {
            ShowResult(0, "", "not");
        }
    }

    private static int Apply(int value, string sign)
    {
        switch (sign)
        {
            case "+1":
                return value + 1;
            case "-1":
                return value - 1;
            case "x2":
                return value * 2;
            case "%2":
                // 整数减半, toward zero
                return value / 2;
            case "平方":
                return value * value;
            case "立方":
                return value * value * value;
        }
        return value;
    }

    /// <summary>
    /// Starts the music, and not a second time while it plays.
    /// </summary>
    public void BackGroundSound()
    {
        if (backGroundSound > 0)
        {
            return;
        }
        backGroundSound = AudioTools.PlaySound("background_soundpkg", 1, 1);
    }

    public void StopAllSound()
    {
        AudioTools.StopSound(backGroundSound);
        backGroundSound = 0;
    }

    public void ClickSound()
    {
        AudioTools.PlaySound("click_soundpkg", 1, 1);
    }
}
