/// <summary>
/// 匹配敌方地下城: no fields read; HKEventSystem.DungeonMatchEnemyBack (event 1009) opens the match
/// layer.
/// </summary>
public class C101228_DungeonMatchData_Back
{
    public static void parseData()
    {
        HKEventSystem.getInstance().broadcastEvent(1009, null);
    }
}
