/// <summary>
/// 公会祭坛窗口
/// </summary>
public class HKGuildAltarWindow : HKUIWindowBase
{
    public UIButton btnBack;
    public UILabel donationLabel;   //公会贡献
    public UILabel goldLabel;
    public UILabel diamondLabel;
    public UILabel progressLabel;   //祭坛进度

    private void Start()
    {
        EventDelegate.Add(btnBack.onClick, OnBackClick);
    }

    private void OnBackClick()
    {
        HKGuildNetData.GetInstance().CloseFirstLevelWin(HKUIDefine.WindowType.GuildAltarWindow);
    }

    public override void OnOpen()
    {
        base.OnOpen();
        OnPropertyDefineChange();
    }

    /// <summary>
    /// 角色货币变化时刷新显示
    /// </summary>
    public void OnPropertyDefineChange()
    {
        var data = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data;
        donationLabel.text = data.guildDonation.ToString();
        goldLabel.text = data.gold.ToString();
        diamondLabel.text = data.GetAllDiamond().ToString();
        HKGuildNetData net = HKGuildNetData.GetInstance();
        progressLabel.text = string.Format("{0}/{1}", net.altarGiftPorgress, net.guildAltarMaxNum);
    }
}
