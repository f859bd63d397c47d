/// <summary>
/// 已加入公会时的公会管理窗口，包含成员详情页与申请审核页
/// </summary>
public class HKGuildManageWindow : HKUIWindowBase
{
    public UIButton btnBack;
    public UIButton btnMercenDonation;  //佣兵之魂捐献
    public UILabel guildNameLabel;
    public UILabel levelLabel;
    public UILabel expLabel;
    public HKGuildCheckWindow m_GuildCheckWin;
    public HKGuildDetailsWindow m_GuildDetailsWin;

    private void Start()
    {
        EventDelegate.Add(btnBack.onClick, OnBackClick);
        EventDelegate.Add(btnMercenDonation.onClick, OnMercenDonationClick);
    }

    private void OnMercenDonationClick()
    {
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.GuildManageWindow);
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.GuildMercenDonationWindow);
    }

    public override void OnOpen()
    {
        base.OnOpen();
        OnUpdateInfo();
        HKRequestManager.getInstance().GuildGetMemberList();
    }

    /// <summary>
    /// 刷新公会名、等级和经验(升级、经验变化时由 HKGuildManage 调用)
    /// </summary>
    public override void OnUpdateInfo()
    {
        HKGuildNetData net = HKGuildNetData.GetInstance();
        guildNameLabel.text = net.guildName;
        levelLabel.text = "Lv." + net.grade;
        expLabel.text = net.currExp.ToString();
    }

    private void OnBackClick()
    {
        HKGuildNetData.GetInstance().CloseFirstLevelWin(HKUIDefine.WindowType.GuildManageWindow);
    }
}
