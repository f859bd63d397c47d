using HKNetCore;

/// <summary>
/// 佣兵强化: the mercenary's id, level (short), exp and exp to the next level, set on the
/// mercenary; HKEventSystem.RefreshMercenUpdateLayer (event 1312) refreshes the devour panel.
/// </summary>
public class C101202_Intensify_Back
{
    public static void parseData()
    {
        int mercenId = HKNetWorkMessageBack.ReadInt();
        int level = HKNetWorkMessageBack.ReadShort();
        int exp = HKNetWorkMessageBack.ReadInt();
        int nextExp = HKNetWorkMessageBack.ReadInt();
        HKMercenBaseData data = HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().GetMercenBaseDataById(mercenId);
        if (data != null)
        {
            data.level = level;
            data.exp = exp;
            data.nextExp = nextExp;
        }
        HKEventSystem.getInstance().broadcastEvent(1312, data);
    }
}
