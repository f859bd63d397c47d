/// <summary>
/// 世界BOSS数据 (answers reqWorldBossData): HKWorldBossData in the layout of
/// C102902_TimeSpaceDataBack.ReadData, handed to HKWorldBossManager.SetNewInfo.
/// </summary>
public class C_101334_WorldBoss_Back
{
    public static void parseData()
    {
        HKSingletonMonoBehaviour<HKWorldBossManager>.GetInstance().SetNewInfo(C102902_TimeSpaceDataBack.ReadData());
    }
}
