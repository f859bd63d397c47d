/// <summary>
/// 一条属性：key + 值(int/long/float 三种之一)
/// </summary>
public class HKProperty
{
    public int propertyKey;
    public int int_value;
    public long long_value;
    public float float_value;

    /// <summary>
    /// 显示用的值：有哪种值就用哪种
    /// </summary>
    public string strValue
    {
        get
        {
            // Float is checked first, then long, then int; the first nonzero wins, so all three at
            // zero give int_value's 0.
            if (float_value != 0) return float_value.ToString();
            if (long_value != 0) return long_value.ToString();
            return int_value.ToString();
        }
    }
}
