using HKNetCore;

/// <summary>
/// 技能更新: one shortcut key (byte) and its inlaid spell id (int, 0 = none) into
/// HKSpellNetData.keyInlaySpells.
/// </summary>
public class C100302_SkillData_BACK
{
    public static void parseData()
    {
        ReadKeySpell();
    }

    public static void ReadKeySpell()
    {
        int key = HKNetWorkMessageBack.ReadByte();
        int spellId = HKNetWorkMessageBack.ReadInt();
        var spells = HKSingletonMonoBehaviour<HKSpellNetData>.GetInstance().keyInlaySpells;
        if (spellId == 0)
        {
            spells.Remove(key);
        }
        else
        {
            spells[key] = spellId;
        }
    }
}
