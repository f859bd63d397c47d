using System.Collections.Generic;

/// <summary>
/// 提示语表的一行; value 里的 {0} {1}... 由 parseStr 依次替换
/// </summary>
public class HKTipsMsg
{
    public int id;
    public string value;

    public static string parseStr(string _value, List<string> _params)
    {
        for (int i = 0; i < _params.Count; i++)
        {
            _value = _value.Replace("{" + i + "}", _params[i]);
        }
        return _value;
    }
}
