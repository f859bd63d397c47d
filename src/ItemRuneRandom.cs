/// <summary>
/// 装备符文表(item_rune_random)的一行：符文触发的技能和 buff
/// </summary>
public class ItemRuneRandom
{
    public int id;
    public int skill_id;
    public int buff_id;
    /// <summary>描述格式串：{0}技能名 {1}符文等级 {2}buff名</summary>
    public string des_i18n;
}
