using HKNetCore;

/// <summary>
/// 身上装备: a short count of worn items (layout of C100508_OneItemBack.ReadItem), put into the
/// role's items kept by HKRoleItemManager at their positions.
/// </summary>
public class C100500_BodyItem
{
    public static void parseData()
    {
        var items = HKSingletonMonoBehaviour<HKRoleItemManager>.GetInstance().getItems();
        int count = HKNetWorkMessageBack.ReadShort();
        for (int i = 0; i < count; i++)
        {
            HKItemDataL item = C100508_OneItemBack.ReadItem();
            items[item.postion] = item;
        }
    }
}
