using HKNetCore;

/// <summary>
/// 猎杀换房主: the new host's role id; HKHuntKillManager.isHostRole says whether it is this hero.
/// </summary>
public class C101374_HuntKillChangeHost
{
    public static void parseData()
    {
        int hostId = HKNetWorkMessageBack.ReadInt();
        HKSingletonMonoBehaviour<HKHuntKillManager>.GetInstance().isHostRole = hostId == HKSpriteManager.heroId;
    }
}
