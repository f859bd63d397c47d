/// <summary>
/// 地下城升级成功: no fields read; HKEventSystem.DungeonUpgradeSuccess (event 1013) refreshes the
/// upgrade layer.
/// </summary>
public class C101222_DungeonUpgrade_Back
{
    public static void parseData()
    {
        HKEventSystem.getInstance().broadcastEvent(1013, null);
    }
}
