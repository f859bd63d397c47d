using System.Collections.Generic;

/// <summary>
/// 变身界面: 显示变身材料的持有数量; 背包里材料数变化时记下并刷新打开的界面
/// </summary>
public class HKUITurnedWindow : HKUIWindowBase
{
    /// <summary>
    /// 材料 物品模板id -> 数量
    /// </summary>
    public static Dictionary<int, int> itemNums = new Dictionary<int, int>();

    public UILabel[] itemNumLabels;
    public int[] itemIds;

    public static void CheckItemChange(HKItemDataL _item)
    {
        if (_item == null)
        {
            return;
        }
        itemNums[_item.itemModelId] = _item.num;
        HKUITurnedWindow win = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKUITurnedWindow>(HKUIDefine.WindowType.TrunedWindow, false);
        if (win != null && win.gameObject.activeSelf)
        {
            win.RefreshItemNum();
        }
    }

    public void RefreshItemNum()
    {
        for (int i = 0; i < itemNumLabels.Length && i < itemIds.Length; i++)
        {
            int num;
            itemNums.TryGetValue(itemIds[i], out num);
            itemNumLabels[i].text = num.ToString();
        }
    }
}
