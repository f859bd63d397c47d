using HKNetCore;

/// <summary>
/// 佣兵光环升级: the mercenary's id, its halo id and halo level (bytes), set on the mercenary;
/// HKEventSystem.MercenSpellAndHaloDataBack (event 1310) gets { 3, mercenary }.
/// </summary>
public class C101205_UpgradeHalo_Back
{
    public static void parseData()
    {
        int mercenId = HKNetWorkMessageBack.ReadInt();
        int haloId = HKNetWorkMessageBack.ReadByte();
        int haloLevel = HKNetWorkMessageBack.ReadByte();
        HKMercenBaseData data = HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().GetMercenBaseDataById(mercenId);
        if (data != null)
        {
            data.haloId = haloId;
            data.haloLevel = haloLevel;
        }
        HKEventSystem.getInstance().broadcastEvent(1310, new object[] { 3, data });
    }
}
