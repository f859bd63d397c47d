/// <summary>
/// 新功能开放提示界面: 显示刚开放的一个或两个模块
/// </summary>
public class HKModuleOpenWindow : HKUIWindowBase
{
    /// <summary>
    /// Shows the first newly opened module; secondNameLabel shows the second.
    /// </summary>
    public UILabel firstNameLabel;
    public UILabel secondNameLabel;

    public override void OnOpen()
    {
        base.OnOpen();
        // 菜单播放解锁特效, 并把待显示的模块填到本窗口(ShowTipData)
        HKMenuWindow menu = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKMenuWindow>(HKUIDefine.WindowType.MenuWindow, false);
        // The effect is skipped when no menu window is returned.
        if (menu != null)
        {
            menu.ShowModuleOpenEffect();
        }
    }

    public void ShowTipData(HKModuleDefine.moduleType _first, HKModuleDefine.moduleType _second)
    {
        firstNameLabel.text = GetModuleName(_first);
        // The second label is hidden for None, though its text is still set.
        secondNameLabel.gameObject.SetActive(_second != HKModuleDefine.moduleType.None);
        secondNameLabel.text = GetModuleName(_second);
    }

    private static string GetModuleName(HKModuleDefine.moduleType _type)
    {
        Table_ModuleOpenModel model = HKSingletonMonoBehaviour<HKModuleOpenManager>.GetInstance().GetModuleOpenDataByModuleId(_type);
        // Without a table row, the enum name is shown instead.
        return model != null ? model.model_name_i18n : _type.ToString();
    }
}
