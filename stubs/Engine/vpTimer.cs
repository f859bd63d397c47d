// Stand-in for the vp_Timer plug-in (timers run by the engine's frame pump).
using UnityEngine;

public class vp_Timer
{
    public delegate void Callback();

    // Runs callback after delay seconds of game time.
    public static void In(float delay, Callback callback, Handle timerHandle = null) => In(delay, callback, 1, delay, timerHandle);

    // Runs callback after delay, then every interval until it has run iterations times (0 = until cancelled).
    public static void In(float delay, Callback callback, int iterations, float interval, Handle timerHandle = null)
    {
        if (callback == null) return;
        timerHandle?.Cancel();
        var t = new EngineHost.Timer { due = Time.time + delay, repeat = iterations == 1 ? -1f : interval, left = iterations, act = () => callback() };
        if (timerHandle != null) timerHandle.timer = t;
        EngineHost.timers.Add(t);
    }

    public class Handle
    {
        internal EngineHost.Timer timer;
        public void Cancel() { if (timer != null) timer.cancelled = true; timer = null; }
    }
}
