using HKNetCore;

/// <summary>
/// 签到数据: HKSignInDataManager's fields in order (month, day, days ints, then a short count of
/// signed days and a short count of claimed chest ids); an open HKSignInWindow redraws.
/// </summary>
public class C102401_SignInData_Back
{
    public static void parseData()
    {
        HKSignInDataManager manager = HKSingletonMonoBehaviour<HKSignInDataManager>.GetInstance();
        manager.month = HKNetWorkMessageBack.ReadInt();
        manager.day = HKNetWorkMessageBack.ReadInt();
        manager.days = HKNetWorkMessageBack.ReadInt();
        manager.signinDayList.Clear();
        int count = HKNetWorkMessageBack.ReadShort();
        for (int i = 0; i < count; i++)
        {
            manager.signinDayList.Add(HKNetWorkMessageBack.ReadInt());
        }
        manager.SigninRewardList.Clear();
        count = HKNetWorkMessageBack.ReadShort();
        for (int i = 0; i < count; i++)
        {
            manager.SigninRewardList.Add(HKNetWorkMessageBack.ReadInt());
        }
        HKSignInWindow win = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKSignInWindow>(HKUIDefine.WindowType.SignInWindow, false);
        if (win != null && win.gameObject.activeInHierarchy)
        {
            win.SetData();
        }
    }
}
