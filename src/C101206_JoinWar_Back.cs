using HKNetCore;

/// <summary>
/// 佣兵上阵: a short count of (mercenary id, fight slot byte, 0 = off); each mercenary's index is
/// set and stored through HKMercenNetData.UpdateData, then HKEventSystem.RefreshMercenIndexs
/// (event 1313) refreshes the fight panels.
/// </summary>
public class C101206_JoinWar_Back
{
    public static void parseData()
    {
        int count = HKNetWorkMessageBack.ReadShort();
        for (int i = 0; i < count; i++)
        {
            int mercenId = HKNetWorkMessageBack.ReadInt();
            int index = HKNetWorkMessageBack.ReadByte();
            HKMercenBaseData data = HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().GetMercenBaseDataById(mercenId);
            if (data != null)
            {
                data.index = index;
                HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().UpdateData(data);
            }
        }
        HKEventSystem.getInstance().broadcastEvent(1313, null);
    }
}
