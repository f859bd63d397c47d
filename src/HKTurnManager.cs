/// <summary>
/// 变身数据
/// </summary>
public class HKTurnManager : HKSingletonMonoBehaviour<HKTurnManager>
{
    public HKTurnedDefine.TurnedData data = new HKTurnedDefine.TurnedData();

    /// <summary>
    /// 第一个已开启形态的按钮名(引导高亮用)；没有返回 null
    /// </summary>
    public string GetOneOpenButton()
    {
        // Returns the state enum name of the first open form in dictionary enumeration order; none
        // open, or an empty map, gives null.
        foreach (HKTurnedDefine.HkTurnedItem item in data.turnedItems.Values)
        {
            if (item.IsOpen)
            {
                return item.state.ToString();
            }
        }
        return null;
    }
}
