/// <summary>
/// 时空裂缝Boss等级参数表的一行
/// </summary>
public class TableTimeFamBossLevelParam
{
    public int id;
    public string res_element_i18n;
}
