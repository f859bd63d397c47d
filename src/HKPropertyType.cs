/// <summary>
/// 属性类型：key、显示名、值类型(1 int / 2 long / 3 float)、变化时是否提示
/// </summary>
public class HKPropertyType
{
    public int key;
    public string keyname;
    public int valueType = 1;
    public bool ShowTip;

    public HKPropertyType(int _key, string _keyname, int _valueType = 1, bool _showTip = false)
    {
        key = _key;
        keyname = _keyname;
        valueType = _valueType;
        ShowTip = _showTip;
    }

    /// <summary>
    /// Lets callers set ShowTip while leaving the value type at its default; it chains to the main
    /// constructor with valueType 1, the int type.
    /// </summary>
    public HKPropertyType(int _key, string _keyname, bool _showTip) : this(_key, _keyname, 1, _showTip)
    {
    }
}
