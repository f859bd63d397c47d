using HKNetCore;

/// <summary>
/// 全部技能: a short count of (shortcut key byte, inlaid spell id int) that replace
/// HKSpellNetData.keyInlaySpells.
/// </summary>
public class C100301_AllSkill_BACK
{
    public static void parseData()
    {
        HKSingletonMonoBehaviour<HKSpellNetData>.GetInstance().keyInlaySpells.Clear();
        int count = HKNetWorkMessageBack.ReadShort();
        for (int i = 0; i < count; i++)
        {
            C100302_SkillData_BACK.ReadKeySpell();
        }
    }
}
