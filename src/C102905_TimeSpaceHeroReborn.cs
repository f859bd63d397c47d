using HKNetCore;

/// <summary>
/// 玩家复活: the role id, handed to HKWorldBossManager.PlayerReborn.
/// </summary>
public class C102905_TimeSpaceHeroReborn
{
    public static void parseData()
    {
        HKSingletonMonoBehaviour<HKWorldBossManager>.GetInstance().PlayerReborn(HKNetWorkMessageBack.ReadInt());
    }
}
