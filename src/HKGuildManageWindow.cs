/*
 * Guild management window shown after joining. OnOpen fills the header from cached HKGuildNetData
 * and requests the member list. Each setting button runs a local permission check, which shows a
 * tip and stops, before sending its request. The join-limit panel keeps a pending type and grade
 * index: it is seeded from the current setting, cycled by its buttons and sent by btnSetLimit.
 * OnUpdateInfo redraws the header and, while that panel is open, the panel too.
 */
using UnityEngine;

/// <summary>
/// 已加入公会时的公会管理窗口，包含成员详情页与申请审核页，以及会长的公会设置(升级、帮徽、公告、入会限制、解散)
/// </summary>
public class HKGuildManageWindow : HKUIWindowBase
{
    public UIButton btnBack;
    public UIButton btnMercenDonation;  //佣兵之魂捐献
    public UILabel guildNameLabel;
    public UILabel levelLabel;
    public UILabel expLabel;
    public UISprite iconSprite;
    public UILabel noticeLabel;
    public HKGuildCheckWindow m_GuildCheckWin;
    public HKGuildDetailsWindow m_GuildDetailsWin;

    public UIButton btnUpGrade;
    public UIButton btnDissolve;
    /// <summary>
    /// Each button's index is both the icon it shows and the icon id sent, so the array must follow
    /// the icon order.
    /// </summary>
    public UIButton[] iconBtns = new UIButton[0];   //按 HKGuildNetData.icons 顺序
    public UIInput noticeInput;
    public UIButton btnNotice;
    public GameObject limitObj;         //入会设置面板(预制体里关闭)
    public UIButton btnLimit;           //打开入会设置面板
    public UILabel joinLimitLabel;      //面板上: 当前入会限制
    public UIButton btnLimitType;       //点击切换入会方式，按钮上的 UILabel 显示当前选择
    public UIButton btnLimitGrade;      //点击切换入会等级
    public UIButton btnSetLimit;
    /// <summary>
    /// Pending choices on the limit panel. They are sent only by OnSetLimitClick and reset from the
    /// guild data on each OnLimitClick.
    /// </summary>
    private int limitTypeIndex;
    private int limitGradeIndex;

    private void Start()
    {
        EventDelegate.Add(btnBack.onClick, OnBackClick);
        EventDelegate.Add(btnUpGrade.onClick, OnUpGradeClick);
        EventDelegate.Add(btnDissolve.onClick, OnDissolveClick);
        EventDelegate.Add(btnNotice.onClick, OnNoticeClick);
        EventDelegate.Add(btnLimit.onClick, OnLimitClick);
        EventDelegate.Add(btnLimitType.onClick, OnLimitTypeClick);
        EventDelegate.Add(btnLimitGrade.onClick, OnLimitGradeClick);
        EventDelegate.Add(btnSetLimit.onClick, OnSetLimitClick);
        for (int i = 0; i < iconBtns.Length; i++)
        {
            // The sprite comes from the icon at the same index, so each button shows the icon it
            // will select.
            iconBtns[i].GetComponent<UISprite>().spriteName = HKGuildNetData.GetInstance().GetGuildIcon(i);
            EventDelegate.Add(iconBtns[i].onClick, OnIconClick);
        }
        EventDelegate.Add(btnMercenDonation.onClick, OnMercenDonationClick);
    }

    private void OnMercenDonationClick()
    {
        // Closes this window before opening the donation window.
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.GuildManageWindow);
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.GuildMercenDonationWindow);
    }

    public override void OnOpen()
    {
        base.OnOpen();
        // Draws the cached values first; the member list request then refreshes the members from
        // the server.
        OnUpdateInfo();
        HKRequestManager.getInstance().GuildGetMemberList();
    }

    /// <summary>
    /// 刷新公会名、等级、经验、帮徽、公告，打开着的入会设置面板(升级、经验变化、设置修改时由 HKGuildManage 调用)
    /// </summary>
    public override void OnUpdateInfo()
    {
        HKGuildNetData net = HKGuildNetData.GetInstance();
        guildNameLabel.text = net.GetGuildName();
        levelLabel.text = "Lv." + net.grade;
        expLabel.text = net.currExp.ToString();
        iconSprite.spriteName = net.GetCurrGuildIcon();
        noticeLabel.text = net.guildNotice;
        // The limit panel is refreshed only while open. When closed, OnLimitClick redraws it on
        // the next open.
        if (limitObj.activeSelf)
        {
            ShowLimit();
        }
    }

    private void ShowLimit()
    {
        HKGuildNetData net = HKGuildNetData.GetInstance();
        joinLimitLabel.text = net.GetGuilJoinLimit();
        btnLimitType.GetComponent<UILabel>().text = net.GetGuildJoinLimitType(limitTypeIndex);
        // Shows the current limit next to the pending selection, so both are visible before
        // sending.
        btnLimitGrade.GetComponent<UILabel>().text = "Lv." + net.GetGuildJoinLimitGrade(limitGradeIndex);
    }

    /// <summary>
    /// 打开入会设置面板，从当前的入会限制开始选择
    /// </summary>
    private void OnLimitClick()
    {
        limitTypeIndex = HKGuildNetData.GetInstance().guildLimitTypeIndex;
        limitGradeIndex = HKGuildNetData.GetInstance().guildLimitGradeIndex;
        limitObj.SetActive(true);
        ShowLimit();
    }

    private void OnBackClick()
    {
        HKGuildNetData.GetInstance().CloseFirstLevelWin(HKUIDefine.WindowType.GuildManageWindow);
    }

    private void OnUpGradeClick()
    {
        if (!HKGuildNetData.GetInstance().IsUpGrade())
        {
            // The tip names position 0 as the rank allowed to do this.
            RefuseForPlace(0);
            return;
        }
        HKRequestManager.getInstance().GuildUpGrade();
    }

    private void OnDissolveClick()
    {
        // Sends with no local permission check.
        HKRequestManager.getInstance().GuildDissolution();
    }

    private void OnIconClick()
    {
        if (!HKGuildNetData.GetInstance().IsChangeGuildIcon())
        {
            RefuseForPlace(0);
            return;
        }
        HKRequestManager.getInstance().GuildChangeIcon(System.Array.IndexOf(iconBtns, UIButton.current));
    }

    private void OnNoticeClick()
    {
        if (!HKGuildNetData.GetInstance().IsChangeGuildNotice())
        {
            // For the notice, the tip names position 1.
            RefuseForPlace(1);
            return;
        }
        HKRequestManager.getInstance().GuildChangeNotice(noticeInput.value);
    }

    private void OnLimitTypeClick()
    {
        // Wraps to the first option. With three types, index 2 becomes 0.
        limitTypeIndex = (limitTypeIndex + 1) % HKGuildNetData.GetInstance().guildLimitType.Length;
        ShowLimit();
    }

    private void OnLimitGradeClick()
    {
        limitGradeIndex = (limitGradeIndex + 1) % HKGuildNetData.GetInstance().guildLimitGrade.Length;
        ShowLimit();
    }

    private void OnSetLimitClick()
    {
        // The check is passed true and shows its own message; the panel stays open either way.
        if (!HKGuildNetData.GetInstance().IsGuildSetJoinLimit(true))
        {
            return;
        }
        HKRequestManager.getInstance().GuildSetLimit(limitTypeIndex, limitGradeIndex);
    }

    /// <summary>
    /// 职位不够: 只有该职位及以上可以操作
    /// </summary>
    private void RefuseForPlace(int _place)
    {
        // Formats the refusal tip with the name of the given position type.
        HKMsgTipsTools.GetInstance().sendRoleMsg(string.Format(HKI18NDefine.Guild_PlaceOperationError, HKGuildNetData.GetInstance().GetPlaceByType(_place)), false);
    }
}
