using HKNetCore;

/// <summary>
/// 模块开启: whether to play the open effect (bool: false for the list sent at login, true for a
/// module just unlocked), then a short count of open module types (ints). Each leaves
/// HKModuleOpenDataManager.lockModuleList; with the effect it also waits in waitShowEffectList and
/// IsShowOpenEffect is set. An open menu window redraws.
/// </summary>
public class C100607_ModuleOpen_Back
{
    public static void parseData()
    {
        HKModuleOpenDataManager manager = HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance();
        bool showEffect = HKNetWorkMessageBack.ReadBool();
        int count = HKNetWorkMessageBack.ReadShort();
        for (int i = 0; i < count; i++)
        {
            HKModuleDefine.moduleType module = (HKModuleDefine.moduleType)HKNetWorkMessageBack.ReadInt();
            if (manager.lockModuleList.Remove(module) && showEffect)
            {
                manager.waitShowEffectList.Add(module);
                HKModuleOpenDataManager.IsShowOpenEffect = true;
            }
        }
        HKMenuWindow menu = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKMenuWindow>(HKUIDefine.WindowType.MenuWindow, false);
        if (menu != null && menu.gameObject.activeInHierarchy)
        {
            menu.ShowFunctionButton();
        }
    }
}
