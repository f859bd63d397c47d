/*
 * Guild mercenary soul donation window. OnOpen hides the soul list and requests the donation
 * records. SetData, AddItem and DeleteItem change items and call Refresh, which draws one row per
 * record and updates fatigue. Clicking a row donates to the record at the same index. The request
 * button and the description button open the soul list and the help text.
 */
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
    public UIButton btnRequest;     //请求捐献: 公会模式的佣兵之魂列表
    public HKMercenHunListWindow m_hunList;
    /// <summary>
    /// Row i stands for items[i]. Refresh keeps this pairing by cloning or hiding rows to match.
    /// </summary>
    public List<UIButton> rowButtons = new List<UIButton>();    //捐献记录, 点击捐给这一条
    public UIButton btnDesc;        //说明
    public HKDescTipWindow descTip;
    public List<GuildMercenDonationItemModel> items = new List<GuildMercenDonationItemModel>();

    private void Start()
    {
        EventDelegate.Add(btnBack.onClick, OnBackClick);
        // Broadcasts an event carrying the guild-window source value, which the soul list uses to
        // know where it was opened from.
        EventDelegate.Add(btnRequest.onClick, () => HKEventSystem.getInstance().broadcastEvent(1141, (int)HKMercenHunListManager.ComFrome.GuildMercenWin));
        foreach (UIButton row in rowButtons)
        {
            EventDelegate.Add(row.onClick, OnRowClick);
        }
        EventDelegate.Add(btnDesc.onClick, OnDescClick);
    }

    private void OnDescClick()
    {
        descTip.gameObject.SetActive(true);
        descTip.SetData(HKSingletonMonoBehaviour<HKModelDescModelManager>.GetInstance().GetModelById(CommonTools.ModelDescEnum.GuildMercenHunDonate));
    }

    public override void OnOpen()
    {
        base.OnOpen();
        m_hunList.gameObject.SetActive(false);
        HKRequestManager.getInstance().GuildMercenHunList();
    }

    private void OnRowClick()
    {
        int index = rowButtons.IndexOf(UIButton.current);
        // Guards against a row index past the records, which can happen for rows kept from a
        // longer list.
        if (index < items.Count)
        {
            HKSingletonMonoBehaviour<HKMercenHunListManager>.GetInstance().DonationGuildMercenHun(items[index]);
        }
    }

    private void OnBackClick()
    {
        HKGuildNetData.GetInstance().CloseTwoLevelWin(HKUIDefine.WindowType.GuildMercenDonationWindow);
    }

    public void SetData(List<GuildMercenDonationItemModel> _list)
    {
        // Copies the list, so later changes to items do not touch the caller's list.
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
        // Removes every record with this id.
        items.RemoveAll(l => l.id == _id);
        Refresh();
    }

    public void ChangeFatigueNum()
    {
        // Shows "current/limit", with the limit from the game parameter gmc_tired_value.
        fatigueLabel.text = string.Format("{0}/{1}", HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().GuildMercenHunFatigueNum, HKGameParam.gmc_tired_value);
    }

    /// <summary>
    /// 捐献冷却(秒)，0 时不显示
    /// </summary>
    public void ChangeDonationCD(int _cd)
    {
        // Whole minutes by integer division, so 150 seconds is passed as 2.
        cdLabel.text = _cd > 0 ? CommonTools.GetHMinByMin(_cd / 60) : string.Empty;
    }

    private void Refresh()
    {
        emptyLabel.gameObject.SetActive(items.Count == 0);
        // 行不够时照第一行加
        for (int i = rowButtons.Count; i < items.Count; i++)
        {
            // Clones the first row as a template, so at least one row must exist before more are
            // added.
            rowButtons.Add(NGUITools.AddChild(rowButtons[0].transform.parent.gameObject, rowButtons[0].gameObject).GetComponent<UIButton>());
            rowButtons[i].name = "row" + i;
        }
        for (int i = 0; i < rowButtons.Count; i++)
        {
            rowButtons[i].gameObject.SetActive(i < items.Count);
            if (i < items.Count)
            {
                HKItemDataBase hun = HKSingletonMonoBehaviour<HKItemDataManager>.GetInstance().GetItemDataById(items[i].mercenHunId);
                // If the soul item is not found, its name is left blank rather than failing.
                rowButtons[i].GetComponent<UILabel>().text = string.Format("{0} {1} {2}", items[i].MemberName, hun != null ? hun.name_i18n : string.Empty, items[i].donationNum);
            }
        }
        ChangeFatigueNum();
    }
}
