/// <summary>
/// 调试：打印当前调用栈
/// </summary>
public class HKStackTraceDebugUtil
{
    /// <summary>
    /// Logs Environment.StackTrace, which also includes this method's own frame.
    /// </summary>
    public static void printStackTrace()
    {
        HKDebug.Log(System.Environment.StackTrace, "y", "HKDEBUG");
    }
}
