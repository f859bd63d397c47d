/// <summary>
/// 技能表(spell)的一行
/// </summary>
public class HKSpellDataBase
{
    /// <summary>
    /// The id is the key in HKSpellDataManager and selects a custom class in HKSpellFactory.
    /// </summary>
    public int id;
    public string skill_name_i18n;
    public int combo_index;         //普攻连击段数
    public string action;           //释放时播放的动作
    public float duration = 1f;     //动作时长(秒)
}
