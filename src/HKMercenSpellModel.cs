/// <summary>
/// 佣兵技能表(mercen_spell)的一行
/// </summary>
[System.Serializable]
public class HKMercenSpellModel
{
    /// <summary>
    /// HKMercenSpellManager stores and finds this row under this id.
    /// </summary>
    public int id;
    public string skill_name_i18n;
    public string icon;
}
