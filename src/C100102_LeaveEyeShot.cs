using HKNetCore;

/// <summary>
/// 玩家离开视野: a short count of player ids; each shown player is removed by
/// HKSpriteManager.RemoveSpriteL.
/// </summary>
public class C100102_LeaveEyeShot
{
    public static void parseData()
    {
        HKSpriteManager manager = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance();
        int count = HKNetWorkMessageBack.ReadShort();
        for (int i = 0; i < count; i++)
        {
            int id = HKNetWorkMessageBack.ReadInt();
            if (id != HKSpriteManager.heroId)
            {
                manager.RemoveSpriteL(manager.FindPlayrById(id + ""), true);
            }
        }
    }
}
