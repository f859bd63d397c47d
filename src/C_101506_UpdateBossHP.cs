/// <summary>
/// 试炼BOSS血量: the boss sprite's id and its hp (layout of C_101332_WorldBossHP_Back).
/// </summary>
public class C_101506_UpdateBossHP
{
    public static void parseData()
    {
        C_101332_WorldBossHP_Back.ReadHP();
    }
}
