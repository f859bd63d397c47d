/// <summary>
/// 佣兵模板表(mercen_model)的一行: 一个种类(id)在一个星级(star)的属性
/// </summary>
[System.Serializable]
public class HKMercenModel
{
    /// <summary>
    /// id together with star identifies a row; the model manager keeps the lowest star per id as
    /// that kind's entry.
    /// </summary>
    public int id;
    public int star;
    public string m_name_i18n;
    public string icon;
    public int grade;
    public int element;
    public int elment_fire;
    public int elment_thunder;
    public int elment_poison;
    public int elment_light;
    public int elment_ice;
    public int elment_wind;
    public int hp;
    public int attack;
    public int defence;
    public int critical;
    public int critical_break;
    public float critical_multiple;
    public float critical_break_multiple;
    //每级成长
    public float add_hp;
    public float add_attack;
    public float add_defence;
    public string skill = string.Empty;     //可学技能, '#'分隔
    public int hun_num;                     //合成所需佣兵之魂数量

    /// <summary>
    /// 每个佣兵一份拷贝, 元素值(elment_*)按佣兵写入
    /// </summary>
    public HKMercenModel Clone()
    {
        // MemberwiseClone makes a shallow copy, so changing a clone's value fields leaves the
        // table row unchanged.
        return (HKMercenModel)MemberwiseClone();
    }
}
