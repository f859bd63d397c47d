/// <summary>
/// 公会商店窗口
/// </summary>
public class HKGuildShopWindow : HKUIWindowBase
{
    /// <summary>
    /// Closes through HKGuildNetData as a first-level window.
    /// </summary>
    public UIButton btnBack;
    public UILabel donationLabel;   //公会贡献

    private void Start()
    {
        EventDelegate.Add(btnBack.onClick, OnBackClick);
    }

    private void OnBackClick()
    {
        HKGuildNetData.GetInstance().CloseFirstLevelWin(HKUIDefine.WindowType.GuildShopWindow);
    }

    public override void OnOpen()
    {
        base.OnOpen();
        // Fills the label on open, since OnGuildDonationChange is otherwise called only when the
        // value changes.
        OnGuildDonationChange();
    }

    /// <summary>
    /// 公会贡献变化时刷新显示
    /// </summary>
    public void OnGuildDonationChange()
    {
        // Reads the contribution from the main hero's data, so a Hero must exist in
        // HKSpriteManager.
        donationLabel.text = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.guildDonation.ToString();
    }
}
