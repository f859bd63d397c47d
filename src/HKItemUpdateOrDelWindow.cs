/// <summary>
/// 显示角色物品的窗口(装备、背包)：物品增删改换位时由 HKEventSystem 通知
/// </summary>
public abstract class HKItemUpdateOrDelWindow : HKUIWindowBase
{
    public abstract void addItem(HKItemDataL _item);

    public abstract void updateItem(HKItemDataL _item);

    public abstract void removeItem(short _postion);

    /// <summary>
    /// 两个位置的物品交换；任一物品可为 null
    /// </summary>
    public abstract void exchangeItem(HKItemDataL _from, short _fromPos, HKItemDataL _to, short _toPos);
}
