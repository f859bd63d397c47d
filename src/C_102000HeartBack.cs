using System;

/// <summary>
/// 心跳返回: no fields read; the arrival time ends the ping that PingValueUtil measures.
/// </summary>
public class C_102000HeartBack
{
    public static void parseData()
    {
        PingValueUtil.Instance.setReviceTime(DateTime.Now.Ticks);
    }
}
