using System.Collections.Generic;

/// <summary>
/// 公会佣兵之魂捐献窗口
/// </summary>
public class HKGuildMercenDonationWindow : HKUIWindowBase
{
    public UIButton btnBack;
    public UILabel fatigueLabel;    //疲劳值
    public UILabel cdLabel;         //捐献冷却
    public UILabel emptyLabel;      //没有捐献时的提示
    public List<GuildMercenDonationItemModel> items = new List<GuildMercenDonationItemModel>();

    private void Start()
    {
        EventDelegate.Add(btnBack.onClick, OnBackClick);
    }

    private void OnBackClick()
    {
        HKGuildNetData.GetInstance().CloseTwoLevelWin(HKUIDefine.WindowType.GuildMercenDonationWindow);
    }

    public void SetData(List<GuildMercenDonationItemModel> _list)
    {
        items = new List<GuildMercenDonationItemModel>(_list);
        Refresh();
    }

    public void AddItem(GuildMercenDonationItemModel _model)
    {
        items.Add(_model);
        Refresh();
    }

    /// <summary>
    /// 捐献结束(捐满或到期)后移除该记录
    /// </summary>
    public void DeleteItem(int _id, int _type)
    {
        items.RemoveAll(l => l.id == _id);
        Refresh();
    }

    public void ChangeFatigueNum()
    {
        fatigueLabel.text = string.Format("{0}/{1}", HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().GuildMercenHunFatigueNum, HKGameParam.gmc_tired_value);
    }

    /// <summary>
    /// 捐献冷却(秒)，0 时不显示
    /// </summary>
    public void ChangeDonationCD(int _cd)
    {
        cdLabel.text = _cd > 0 ? CommonTools.GetHMinByMin(_cd / 60) : string.Empty;
    }

    private void Refresh()
    {
        emptyLabel.gameObject.SetActive(items.Count == 0);
        ChangeFatigueNum();
    }
}
