using HKNetCore;

/// <summary>
/// 活动状态: a short count of (activity type byte, open bool), each handed to SwithActivity.
/// </summary>
public class C102503_GetActivityAllState_Back
{
    public static void parseData()
    {
        int count = HKNetWorkMessageBack.ReadShort();
        for (int i = 0; i < count; i++)
        {
            ActivityTimeConstants type = (ActivityTimeConstants)HKNetWorkMessageBack.ReadByte();
            SwithActivity(type, HKNetWorkMessageBack.ReadBool());
        }
    }

    /// <summary>
    /// 活动开关: an open activity unlocks its menu module, a closed one locks it again; an open
    /// menu window redraws its buttons.
    /// </summary>
    public static void SwithActivity(ActivityTimeConstants _type, bool _open)
    {
        HKModuleDefine.moduleType module;
        switch (_type)
        {
            case ActivityTimeConstants.StartTime_LimitTimeShop:
                module = HKModuleDefine.moduleType.LimitTimeShop;
                break;
            default:
                return;
        }
        var lockList = HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().lockModuleList;
        if (_open)
        {
            lockList.Remove(module);
        }
        else if (!lockList.Contains(module))
        {
            lockList.Add(module);
        }
        HKMenuWindow menu = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKMenuWindow>(HKUIDefine.WindowType.MenuWindow, false);
        if (menu != null && menu.gameObject.activeInHierarchy)
        {
            menu.ShowFunctionButton();
        }
    }
}
