/*
 * Static helpers for guild windows. They redirect in-guild windows to the guild list when the
 * player has no guild, and pass a page index to that list window. They can check or close every
 * window in HKGuildNetData's first- and second-level lists, and refresh the manage and hall
 * windows after guild data changes.
 */
using UnityEngine;

/// <summary>
/// 公会窗口的打开、关闭与刷新
/// </summary>
public class HKGuildManage
{
    /// <summary>
    /// 打开公会窗口；公会获取窗口的参数为要显示的页签(0 公会列表, 1 申请加入)
    /// </summary>
    public static void OpenGuildWindow(HKUIDefine.WindowType _type, object _param)
    {
        // 没有公会时公会内的窗口换成公会列表
        if (HKGuildNetData.GetInstance().IsInGuildWin(_type) && !HKGuildNetData.GetInstance().IsHaveGuild())
        {
            // For example, asking for GuildManageWindow with parameter 1 while not in a guild
            // opens GuildGetWindow on its application page.
            _type = HKUIDefine.WindowType.GuildGetWindow;
        }
        GameObject win = HKUIManager.GetInstance().OpenWindow(_type, false);
        // The int parameter is used only when the opened window has an HKGuildGetWindow component;
        // for other windows it is ignored.
        if (win != null && _param is int)
        {
            HKGuildGetWindow getWin = win.GetComponent<HKGuildGetWindow>();
            if (getWin != null)
            {
                getWin.ShowPage((int)_param);
            }
        }
    }

    /// <summary>
    /// 当前是否打开着任意一个公会窗口
    /// </summary>
    public static bool IsGuildWindow()
    {
        HKGuildNetData net = HKGuildNetData.GetInstance();
        foreach (HKUIDefine.WindowType type in net.GuildFirstWinList)
        {
            // Returns as soon as any window in either list is open.
            if (HKUIManager.GetInstance().IsOpen(type)) return true;
        }
        foreach (HKUIDefine.WindowType type in net.GuildTwoWinList)
        {
            if (HKUIManager.GetInstance().IsOpen(type)) return true;
        }
        return false;
    }

    /// <summary>
    /// 离开公会后关闭所有公会窗口
    /// </summary>
    public static void CloseGuildAllWinForRemove()
    {
        HKGuildNetData net = HKGuildNetData.GetInstance();
        // Closes the second-level windows before the first-level ones.
        foreach (HKUIDefine.WindowType type in net.GuildTwoWinList)
        {
            HKUIManager.GetInstance().CloseWindow(type, true);
        }
        foreach (HKUIDefine.WindowType type in net.GuildFirstWinList)
        {
            HKUIManager.GetInstance().CloseWindow(type, true);
        }
    }

    /// <summary>
    /// 公会经验/等级/设置变化后刷新打开着的公会管理和大厅窗口
    /// </summary>
    public static void OnChangeGuildExp()
    {
        // Only open windows are updated; closed ones refresh in their own OnOpen.
        if (HKUIManager.GetInstance().IsOpen(HKUIDefine.WindowType.GuildManageWindow))
        {
            HKUIManager.GetInstance().UpdateWindow(HKUIDefine.WindowType.GuildManageWindow);
        }
        if (HKUIManager.GetInstance().IsOpen(HKUIDefine.WindowType.GuildHallWindow))
        {
            HKUIManager.GetInstance().UpdateWindow(HKUIDefine.WindowType.GuildHallWindow);
        }
    }
}
