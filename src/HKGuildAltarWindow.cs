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
    public UIButton[] donateBtns = new UIButton[0];    //捐献: 金币、钻石档位1、钻石档位2 (类型 1..3)

    private void Start()
    {
        EventDelegate.Add(btnBack.onClick, OnBackClick);
        for (int i = 0; i < donateBtns.Length; i++)
        {
            EventDelegate.Add(donateBtns[i].onClick, OnDonateClick);
        }
    }

    /// <summary>
    /// 货币不够时提示并不发送，回包 C_102214
    /// </summary>
    private void OnDonateClick()
    {
        // The button's position in donateBtns, plus one, gives the donation type, so the first
        // button is type 1, gold.
        int type = System.Array.IndexOf(donateBtns, UIButton.current) + 1;
        HKGuildNetData net = HKGuildNetData.GetInstance();
        if (!net.VerifyDonationCoin(type, net.CurrGuildUpModel))
        {
            // Type 1 names gold in the shortage message, and every other type names diamonds.
            HKMsgTipsTools.GetInstance().sendRoleMsg(string.Format(HKI18NDefine.MATERIAL_LACK, type == 1 ? HKI18NDefine.MONEY_UNIT_GOLD : HKI18NDefine.common_Daimond), false);
            return;
        }
        // The request is sent only after the currency check passes here, and the reply arrives as
        // C_102214.
        HKRequestManager.getInstance().GuildDonation(type);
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
        // Everything is read fresh from the hero and guild data, so this can be called again
        // whenever currency changes.
        var data = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data;
        donationLabel.text = data.guildDonation.ToString();
        goldLabel.text = data.gold.ToString();
        diamondLabel.text = data.GetAllDiamond().ToString();
        HKGuildNetData net = HKGuildNetData.GetInstance();
        // Shows the altar progress as current/maximum, for example "40/100".
        progressLabel.text = string.Format("{0}/{1}", net.altarGiftPorgress, net.guildAltarMaxNum);
    }
}
