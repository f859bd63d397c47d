/// <summary>
/// 招募返回: no fields read; HKEventSystem.EnlistMercenDataBack (event 1309) refreshes the list.
/// </summary>
public class C101201_Enlist_Back
{
    public static void parseData()
    {
        HKEventSystem.getInstance().broadcastEvent(1309, null);
    }
}
