using System.Collections.Generic;
using HKNetCore;

/// <summary>
/// 开宝箱: a short count of items got (item id, count ints), shown by HKGetItemWindow.SetItems.
/// </summary>
public class C100514_Chest_Open_Back
{
    public static void parseData()
    {
        ShowItems();
    }

    /// <summary>
    /// Reads a short count of (item id, count) and shows the known items in the get-item window.
    /// </summary>
    public static void ShowItems()
    {
        List<HKItemDataL> items = new List<HKItemDataL>();
        int count = HKNetWorkMessageBack.ReadShort();
        for (int i = 0; i < count; i++)
        {
            HKItemDataL item = new HKItemDataL();
            item.itemModelId = HKNetWorkMessageBack.ReadInt();
            item.num = HKNetWorkMessageBack.ReadInt();
            item.itemModel = HKSingletonMonoBehaviour<HKItemDataManager>.GetInstance().GetItemDataById(item.itemModelId);
            if (item.itemModel != null)
            {
                items.Add(item);
            }
        }
        if (items.Count > 0)
        {
            HKGetItemWindow win = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow<HKGetItemWindow>(HKUIDefine.WindowType.GetItemWindow, false);
            win.SetItems(items);
        }
    }
}
