using HKNetCore;

/// <summary>
/// 礼包状态: the gift's day and its new state; the gift in HKGiftDataManager takes the state and
/// HKGiftWindow.ChangeGiftState redraws it.
/// </summary>
public class C102501_GiftState_Back
{
    public static void parseData()
    {
        int day = HKNetWorkMessageBack.ReadInt();
        int state = HKNetWorkMessageBack.ReadInt();
        HKGiftData data = HKSingletonMonoBehaviour<HKGiftDataManager>.GetInstance().giftDataList.Find(g => g.day == day);
        if (data != null)
        {
            data.state = state;
        }
        HKGiftWindow win = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKGiftWindow>(HKUIDefine.WindowType.GiftWindow, false);
        if (win != null)
        {
            win.ChangeGiftState(day);
        }
    }
}
