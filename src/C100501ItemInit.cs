using HKNetCore;

/// <summary>
/// 背包初始化: a short count of items (layout of C100508_OneItemBack.ReadItem) that replace the
/// role's items kept by HKRoleItemManager, keyed by position.
/// </summary>
public class C100501ItemInit
{
    public static void parseData()
    {
        var items = HKSingletonMonoBehaviour<HKRoleItemManager>.GetInstance().getItems();
        items.Clear();
        int count = HKNetWorkMessageBack.ReadShort();
        for (int i = 0; i < count; i++)
        {
            HKItemDataL item = C100508_OneItemBack.ReadItem();
            items[item.postion] = item;
        }
    }
}
