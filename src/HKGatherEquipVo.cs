/// <summary>
/// 装备收集的一项
/// </summary>
public class HKGatherEquipVo
{
    /// <summary>
    /// Identifies the entry. HKGatherEquipDataManager keeps entries in an int-keyed dictionary,
    /// which its comment says is keyed by id.
    /// </summary>
    public int id;
    public string name;
    public string desc;
    /// <summary>要求的装备品质</summary>
    public int quality;
    /// <summary>要求的装备等级</summary>
    public int level;
    public int hp;
    public int atk;
    public int def;
    /// <summary>0未领取，1已领取</summary>
    public int state;
}
