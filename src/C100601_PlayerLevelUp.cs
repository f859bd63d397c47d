/// <summary>
/// 玩家升级: no fields read (the level comes as a property, C100401); HKEventSystem.PlayerLevelUpgrade
/// (event 1059) shows the level-up screen.
/// </summary>
public class C100601_PlayerLevelUp
{
    public static void parseData()
    {
        HKEventSystem.getInstance().broadcastEvent(1059, null);
    }
}
