/*
 * Turns the guild trial window's boss page particles off while a dialog is shown and back on
 * after. It does nothing when that window, its boss page or the particles are absent.
 */
using UnityEngine;

/// <summary>
/// 公会试炼窗口的辅助管理
/// </summary>
public class HKGuildTeamManager : HKSingletonMonoBehaviour<HKGuildTeamManager>
{
    /// <summary>
    /// 弹出对话框时关闭公会试炼窗口的粒子，关闭对话框后再打开
    /// </summary>
    public void ChangeGuildTeamWinParticles(bool _show)
    {
        // When the window is not found, nothing changes.
        GameObject window = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow(HKUIDefine.WindowType.GuildTeamWindow, false);
        if (window == null)
        {
            return;
        }
        HKGuildTeamWindow win = window.GetComponent<HKGuildTeamWindow>();
        if (win != null && win.guildBossObj != null && win.guildBossObj.particlesObj != null)
        {
            win.guildBossObj.particlesObj.SetActive(_show);
        }
    }
}
