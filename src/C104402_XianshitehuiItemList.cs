using HKNetCore;

/// <summary>
/// 限时特惠已买列表: a short count of bought offer ids, HKXianshitehuiWindow.buyList (its rows
/// show them bought); an open window redraws.
/// </summary>
public class C104402_XianshitehuiItemList
{
    public static void parseData()
    {
        HKXianshitehuiWindow win = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKXianshitehuiWindow>(HKUIDefine.WindowType.XianshitehuiWindow);
        win.buyList.Clear();
        int count = HKNetWorkMessageBack.ReadShort();
        for (int i = 0; i < count; i++)
        {
            win.buyList.Add(HKNetWorkMessageBack.ReadInt());
        }
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().UpdateWindow(HKUIDefine.WindowType.XianshitehuiWindow);
    }
}
