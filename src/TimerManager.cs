using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 定时器管理: the start calls Update once a frame.
/// </summary>
public class TimerManager : Singleton<TimerManager>
{
    private List<Timer> timers = new List<Timer>();

    public void Schedule(float seconds, TimerTickCallback callback, bool repeat)
    {
        Timer timer = new Timer();
        timer.interval = seconds;
        timer.onTimerTick = callback;
        timer.repeat = repeat;
        timers.Add(timer);
    }

    public void Dispose(TimerTickCallback callback)
    {
        timers.RemoveAll(t => t.onTimerTick == callback);
    }

    public void Update()
    {
        // A callback may dispose timers or schedule new ones, so the frame goes over a copy.
        foreach (Timer timer in timers.ToArray())
        {
            timer.elapsed += Time.deltaTime;
            if (timer.elapsed < timer.interval || !timers.Contains(timer))
            {
                continue;
            }
            timer.elapsed -= timer.interval;
            if (!timer.repeat)
            {
                timers.Remove(timer);
            }
            timer.onTimerTick(timer);
        }
    }
}
