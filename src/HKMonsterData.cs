/// <summary>
/// 怪物表(monster)的一行
/// </summary>
public class HKMonsterData
{
    public int id;
    public string m_name_i18n;
    public string avatarid;     //模型
}
