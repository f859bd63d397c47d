/*
 * One window serves three entry groups (PVP, exploration, guild). Callers pick the visible group
 * with ShowGroup and the shop target with SetShop, and the button handlers then open other windows
 * and close this one. Awake wires every button once and hooks each menu entry under the Pve group.
 * Guild buttons check guild membership first and record this window in the guild data as the one
 * to return to.
 */
using UnityEngine;

/// <summary>
/// 竞技/探险/公会的分组入口窗口，同一窗口按 GroupStyle 显示不同分组
/// </summary>
public class JingJiChangWindow : HKUIWindowBase
{
    public enum GroupStyle
    {
        Pvp = 0,
        Pve = 1,
        Guild = 2,
    }

    public UILabel titleLabel;
    /// <summary>
    /// Indexed by the GroupStyle value; Awake reads the Pve entry, so the array must hold at least
    /// two items when the window wakes.
    /// </summary>
    public GameObject[] groups = new GameObject[0];     //按 GroupStyle 顺序
    public UIButton btnShop;
    public UIButton btnClose;
    public UIButton btnGuildHall;       //公会分组: 公会大厅(没有公会时是公会列表)
    public UIButton btnGuildTeam;       //公会分组: 公会试炼组队
    public UIButton btnGuildAltar;      //公会分组: 公会祭坛
    public GroupStyle currGroup;
    private HKUIDefine.WindowType shopWindow = HKUIDefine.WindowType.None;

    private void Awake()
    {
        EventDelegate.Add(btnShop.onClick, OnShopClick);
        EventDelegate.Add(btnClose.onClick, OnCloseClick);
        EventDelegate.Add(btnGuildHall.onClick, OnGuildClick);
        EventDelegate.Add(btnGuildTeam.onClick, OnGuildClick);
        EventDelegate.Add(btnGuildAltar.onClick, OnGuildClick);
        // 秘境探险分组里的功能入口(试炼之地, 梅罗密室...) 交给 MiJingTanXianElementClick
        foreach (HKMenuButtonControl element in groups[(int)GroupStyle.Pve].GetComponentsInChildren<HKMenuButtonControl>(true))
        {
            element.Init();
            element.onMenuBtnClick += OnPveElementClick;
        }
    }

    private void OnPveElementClick(HKMenuButtonControl _btn)
    {
        HKEventSystem.getInstance().MiJingTanXianElementClick((int)_btn.moduleType);
        HKUIManager.GetInstance().CloseWindow(HKUIDefine.WindowType.JingJiChangWindow, false);
    }

    /// <summary>
    /// 公会分组的入口: 没有公会只能打开公会列表(创建/申请)，其它公会窗口提示没有公会
    /// </summary>
    private void OnGuildClick()
    {
        HKGuildNetData net = HKGuildNetData.GetInstance();
        // All three guild buttons share this handler; UIButton.current tells which one was
        // clicked.
        if (UIButton.current == btnGuildHall)
        {
            HKGuildManage.OpenGuildWindow(net.IsHaveGuild() ? HKUIDefine.WindowType.GuildManageWindow : HKUIDefine.WindowType.GuildGetWindow, 0);
        }
        else if (!net.IsHaveGuild())
        {
            HKMsgTipsTools.GetInstance().sendRoleMsg(HKI18NDefine.Guild_OpenWin_Error2, false);
            return;
        }
        else
        {
            HKUIManager.GetInstance().OpenWindow(UIButton.current == btnGuildAltar ? HKUIDefine.WindowType.GuildAltarWindow : HKUIDefine.WindowType.GuildTeamWindow, false);
        }
        // Skipped when the player has no guild, because that branch returns early and this window
        // stays open.
        net.openFirstLevelGuildWinForWin = HKUIDefine.WindowType.JingJiChangWindow;
        HKUIManager.GetInstance().CloseWindow(HKUIDefine.WindowType.JingJiChangWindow, false);
    }

    /// <summary>
    /// 只显示该分组，标题为模块名
    /// </summary>
    public void ShowGroup(GroupStyle _style, string _title)
    {
        currGroup = _style;
        titleLabel.text = _title;
        // Example: Guild (2) with three groups activates only groups[2]; any index not equal to
        // the style is hidden.
        for (int i = 0; i < groups.Length; i++)
        {
            groups[i].SetActive(i == (int)_style);
        }
    }

    /// <summary>
    /// 商店按钮打开的商店
    /// </summary>
    public void SetShop(HKUIDefine.WindowType _shop)
    {
        shopWindow = _shop;
        // None hides the shop button, and OnShopClick ignores clicks while shopWindow is None.
        btnShop.gameObject.SetActive(_shop != HKUIDefine.WindowType.None);
    }

    private void OnShopClick()
    {
        if (shopWindow != HKUIDefine.WindowType.None)
        {
            HKUIManager.GetInstance().OpenWindow(shopWindow, false);
        }
    }

    private void OnCloseClick()
    {
        HKUIManager.GetInstance().CloseWindow(HKUIDefine.WindowType.JingJiChangWindow, true);
    }
}
