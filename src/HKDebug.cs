/*
 * Static logging helpers over Unity's Debug. Log and its colored variants print only when IsDebug
 * is on, while Warring and Error always print. Format wraps the text in a rich-text color tag and
 * prefixes an optional [tag].
 */
using UnityEngine;

/// <summary>
/// 日志工具: Log 类只在 IsDebug 打开时输出, Error/Warring 总是输出
/// </summary>
public class HKDebug
{
    /// <summary>
    /// Off by default, so every Log call is dropped until something sets this to true.
    /// </summary>
    public static bool IsDebug = false;

    public static void Log(object msg, string color = null, string tag = null)
    {
        if (IsDebug)
        {
            Debug.Log(Format(msg, color, tag));
        }
    }

    public static void LogBlue(object msg, string tag = null)
    {
        Log(msg, "blue", tag);
    }

    public static void LogMagenta(object msg, string tag = null)
    {
        Log(msg, "magenta", tag);
    }

    public static void LogOrange(object msg, string tag = null)
    {
        Log(msg, "orange", tag);
    }

    public static void Warring(object msg, string tag = null)
    {
        // Goes out through Debug.Log in yellow, so Unity records it at info level, not as a
        // warning.
        Debug.Log(Format(msg, "yellow", tag));
    }

    public static void Error(object msg, string tag = null)
    {
        Debug.LogError(Format(msg, null, tag));
    }

    // "g"/"r"/"y"/"b" 是颜色简写
    private static string Format(object msg, string color, string tag)
    {
        // Example: Format(5, "g", "Net") gives "[Net] <color=green>5</color>", and a null message
        // prints as "null".
        string text = msg == null ? "null" : msg.ToString();
        switch (color)
        {
            case "g": color = "green"; break;
            case "r": color = "red"; break;
            case "y": color = "yellow"; break;
            case "b": color = "blue"; break;
        }
        // A null or empty color adds no tag; any other name not in the shorthand list is passed
        // through unchanged.
        if (!string.IsNullOrEmpty(color))
        {
            text = "<color=" + color + ">" + text + "</color>";
        }
        return string.IsNullOrEmpty(tag) ? text : "[" + tag + "] " + text;
    }
}
