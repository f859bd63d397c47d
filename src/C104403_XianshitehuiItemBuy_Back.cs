using HKNetCore;

/// <summary>
/// 购买限时特惠: the bought offer's id joins HKXianshitehuiWindow.buyList; an open window redraws.
/// </summary>
public class C104403_XianshitehuiItemBuy_Back
{
    public static void parseData()
    {
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKXianshitehuiWindow>(HKUIDefine.WindowType.XianshitehuiWindow).buyList.Add(HKNetWorkMessageBack.ReadInt());
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().UpdateWindow(HKUIDefine.WindowType.XianshitehuiWindow);
    }
}
