using HKNetCore;

/// <summary>
/// 吃魂池: the pool's id and the player who took it, handed to HKWorldBossManager.EatHotPoolToPlayer.
/// </summary>
public class C100912_EatHpMpPool_Back
{
    public static void parseData()
    {
        int id = HKNetWorkMessageBack.ReadInt();
        int playerId = HKNetWorkMessageBack.ReadInt();
        HKSingletonMonoBehaviour<HKWorldBossManager>.GetInstance().EatHotPoolToPlayer(id, playerId);
    }
}
