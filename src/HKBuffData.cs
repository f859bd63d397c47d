/// <summary>
/// buff表(buff)的一行，同一buff按等级分多行
/// </summary>
public class HKBuffData
{
    public int id;
    /// <summary>
    /// Together with id, this forms the lookup key in HKBuffDataManager.
    /// </summary>
    public int level;
    public string name_i18n;
    public string buff_des_i18n;
    public string buff_icon;
    public string parmams;      //效果参数
}
