/// <summary>
/// 公会BOSS血量: the boss sprite's id and its hp (layout of C_101332_WorldBossHP_Back).
/// </summary>
public class C_101336_GuildWorldBossHP_Back
{
    public static void parseData()
    {
        C_101332_WorldBossHP_Back.ReadHP();
    }
}
