public delegate void TimerTickCallback(Timer timer);

/// <summary>
/// 定时器: onTimerTick is called each interval of game time until TimerManager.Dispose removes it.
/// </summary>
public class Timer
{
    public TimerTickCallback onTimerTick;
    public float interval;
    public bool repeat;
    public float elapsed;
}
