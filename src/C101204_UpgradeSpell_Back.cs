using System.Collections.Generic;
using HKNetCore;

/// <summary>
/// 佣兵技能升级: the kind (byte, 1 or 2), the mercenary's id, the spell's id and its new level
/// (short). The level is set in the mercenary's spellData and HKEventSystem.MercenSpellAndHaloDataBack
/// (event 1310) gets { kind, mercenary id, spell id, level, mercenary }.
/// </summary>
public class C101204_UpgradeSpell_Back
{
    public static void parseData()
    {
        int type = HKNetWorkMessageBack.ReadByte();
        int mercenId = HKNetWorkMessageBack.ReadInt();
        int spellId = HKNetWorkMessageBack.ReadInt();
        int spellLevel = HKNetWorkMessageBack.ReadShort();
        HKMercenBaseData data = HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().GetMercenBaseDataById(mercenId);
        if (data != null)
        {
            int index = data.spellData.FindIndex(s => s.Key == spellId);
            if (index >= 0)
            {
                data.spellData[index] = new KeyValuePair<int, int>(spellId, spellLevel);
            }
            else
            {
                data.spellData.Add(new KeyValuePair<int, int>(spellId, spellLevel));
                data.spellCount = data.spellData.Count;
            }
        }
        HKEventSystem.getInstance().broadcastEvent(1310, new object[] { type, mercenId, spellId, spellLevel, data });
    }
}
