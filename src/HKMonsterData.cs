/// <summary>
/// 怪物表(monster)的一行
/// </summary>
public class HKMonsterData
{
    public int id;
    public string m_name_i18n;
    public string avatarid;     //模型
    /// <summary>
    /// Maximum health.
    /// </summary>
    public int hp;              //生命(上限)
    /// <summary>
    /// With value 1, the health bar counts hits taken.
    /// </summary>
    public int damage_type;     //1 血条按受击次数计
}
