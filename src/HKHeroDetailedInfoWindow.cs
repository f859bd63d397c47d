/// <summary>
/// 角色详情(菜单"背包"打开): 左边装备窗口、右边背包窗口, 随它一起开关
/// </summary>
public class HKHeroDetailedInfoWindow : HKUIWindowBase
{
    /// <summary>
    /// Opens the equipment and bag windows with this one.
    /// </summary>
    public override void OnOpen()
    {
        base.OnOpen();
        HKUIManager.GetInstance().OpenWindow(HKUIDefine.WindowType.EquipWindow);
        HKUIManager.GetInstance().OpenWindow(HKUIDefine.WindowType.BagWindow);
    }

    /// <summary>
    /// Closes both child windows too, so neither is left open when this window closes.
    /// </summary>
    public override void OnClose()
    {
        base.OnClose();
        HKUIManager.GetInstance().CloseWindow(HKUIDefine.WindowType.EquipWindow);
        HKUIManager.GetInstance().CloseWindow(HKUIDefine.WindowType.BagWindow);
    }
}
