using System;
using System.Collections.Generic;

/// <summary>
/// 全局事件: listeners by name, called with the value sent.
/// </summary>
public class HKEventController : HKSingletonMonoBehaviour<HKEventController>
{
    private readonly Dictionary<string, Action<object>> globleEvents = new Dictionary<string, Action<object>>();

    public void SendGlobleEvent(string name, object value)
    {
        Action<object> listener;
        if (globleEvents.TryGetValue(name, out listener) && listener != null)
        {
            listener(value);
        }
    }
}
