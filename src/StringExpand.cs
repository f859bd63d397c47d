/// <summary>
/// 字符串工具
/// </summary>
public static class StringExpand
{
    /// <summary>
    /// 记录一条信息，_tip 为附加说明(如 "解压失败")
    /// </summary>
    public static void Log(object _msg, string _tip = null)
    {
        HKDebug.Log(string.IsNullOrEmpty(_tip) ? _msg : _msg + " " + _tip, "g", "HKDEBUG");
    }
}
