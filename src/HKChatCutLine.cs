/*
 * Formats a Unix-seconds timestamp as time elapsed, measured against the local clock.
 */
using System;

/// <summary>
/// 聊天/邮件/好友列表里的时间显示
/// </summary>
public class HKChatCutLine
{
    /// <summary>
    /// 把时间戳(Unix 秒)转成距现在的时间，如 "5min ago"；_showDate 为 true 时超过一天显示日期
    /// </summary>
    public static string ParseTime(long _time, bool _showDate)
    {
        DateTime time = DateTimeOffset.FromUnixTimeSeconds(_time).LocalDateTime;
        TimeSpan span = DateTime.Now - time;
        // A timestamp in the future gives a negative span and also lands here; 90 minutes old
        // gives "1h ago", because each unit is truncated.
        if (span.TotalMinutes < 1) return HKI18NDefine.ONLINE_STATE_JUEST;
        if (span.TotalHours < 1) return string.Format("{0}min ago", (int)span.TotalMinutes);
        if (span.TotalDays < 1) return string.Format("{0}h ago", (int)span.TotalHours);
        if (_showDate) return time.ToString("yyyy-MM-dd");
        return string.Format("{0}day(s) ago", (int)span.TotalDays);
    }
}
