/*
 * Drives the chat window. Realign builds the ordered contact list from HKChatDataManager, cloning
 * rows from the first row as needed, and selects the first contact. Select clears that contact's
 * unread count, and ShowMsg draws its chat lines into one label and its mails and invites into
 * reusable row pools. AppendMsg files an incoming message and either redraws the open contact or
 * raises the unread count on its row.
 */
using System.Collections.Generic;
using System.Text;
using UnityEngine;

/// <summary>
/// 聊天窗口：左侧联系人(频道和私聊)，右侧当前联系人的消息
/// </summary>
public class HKContactsUI : MonoBehaviour
{
    public List<HKContactItem> items = new List<HKContactItem>();
    public UILabel msgLabel;
    [System.NonSerialized]
    public HKContactItem currItem;      //当前选中的联系人，没有为null
    /// <summary>邮件行模板：选中邮件频道时每封邮件一行(标题、正文、附件)</summary>
    public HKSingleEmailItem emailItem;
    private readonly List<HKSingleEmailItem> emailRows = new List<HKSingleEmailItem>();
    /// <summary>邀请行模板(预制体里关闭)：选中组队/公会邀请频道时每条邀请一行(同意、拒绝)</summary>
    public HKTeamNoticeItem teamNoticeItem;
    public HKGuildNoticeItem guildNoticeItem;
    private readonly List<BaseListItem> teamRows = new List<BaseListItem>();
    private readonly List<BaseListItem> guildRows = new List<BaseListItem>();

    void Awake()
    {
        // The template stays hidden; ShowMails only shows its clones.
        emailItem.gameObject.SetActive(false);
        foreach (HKContactItem item in items)
        {
            // A local per iteration gives each click handler its own row.
            HKContactItem contact = item;
            UIEventListener.Get(contact.gameObject).onClick += go => Select(contact);
        }
    }

    /// <summary>
    /// 按频道顺序加私聊重建联系人列表，并选中第一项
    /// </summary>
    public void Realign()
    {
        HKChatDataManager mgr = HKChatDataManager.GetInstance();
        List<HKContactsData> contacts = new List<HKContactsData> { mgr.worldChatData, mgr.teamInviteData, mgr.guildInviteData, mgr.mailData };
        // Both inserts go to index 1, so with a team and a guild the order is world, team chat,
        // guild chat, team invites, guild invites, mail, then private chats.
        if (HKGuildNetData.GetInstance().IsHaveGuild()) contacts.Insert(1, mgr.guildChatData);
        if (HKTeamListNetData.GetInstance().IsHaveTeam()) contacts.Insert(1, mgr.teamChatData);
        contacts.AddRange(mgr.privateChatData.Values);
        // 行不够时照第一行加
        for (int i = items.Count; i < contacts.Count; i++)
        {
            // Needs at least one row assigned to clone from; added rows stay in items for reuse.
            HKContactItem contact = NGUITools.AddChild(items[0].transform.parent.gameObject, items[0].gameObject).GetComponent<HKContactItem>();
            contact.name = "items" + i;
            UIEventListener.Get(contact.gameObject).onClick += go => Select(contact);
            items.Add(contact);
        }
        for (int i = 0; i < items.Count; i++)
        {
            // Rows beyond the contact count are hidden, not destroyed.
            items[i].gameObject.SetActive(i < contacts.Count);
            if (i < contacts.Count) items[i].SetData(contacts[i]);
        }
        // Selection resets to the first row, so any earlier choice is lost.
        Select(items.Count > 0 && contacts.Count > 0 ? items[0] : null);
    }

    public void AnchorChannel(HKSocialDefine.ChatChannel _channel)
    {
        Realign();
        // When no visible row has the channel, the first row chosen by Realign stays selected.
        Select(items.Find(l => l.gameObject.activeSelf && l.data.channel == _channel) ?? currItem);
    }

    public void AnchorPlayer(int _playerId)
    {
        Realign();
        Select(items.Find(l => l.gameObject.activeSelf && l.data.channel == HKSocialDefine.ChatChannel.Private && l.data.player_id == _playerId) ?? currItem);
    }

    /// <summary>
    /// 收到新消息：记入对应联系人，是当前联系人就刷新消息，否则计未读
    /// </summary>
    public void AppendMsg(HKChatVo _vo)
    {
        HKChatDataManager mgr = HKChatDataManager.GetInstance();
        HKContactsData data = mgr.GetChannelData(_vo.channel);
        // A message on a channel with no fixed entry goes to its sender's private contact; if
        // there is none, the message is dropped.
        if (data == null) mgr.privateChatData.TryGetValue(_vo.sender_id, out data);
        if (data == null) return;
        // The same message object is never added twice.
        if (!data.ChatList.Contains(_vo)) data.ChatList.Add(_vo);
        if (currItem != null && currItem.data == data)
        {
            ShowMsg();
        }
        else
        {
            // Only messages for a contact that is not on screen add to the unread count.
            data.unReadNum++;
            HKContactItem item = items.Find(l => l.data == data);
            if (item != null) item.SetData(data);
        }
    }

    private void Select(HKContactItem _item)
    {
        currItem = _item;
        if (currItem == null)
        {
            msgLabel.text = string.Empty;
            return;
        }
        // Selecting reads the contact, so its unread count is cleared and its red point is
        // redrawn.
        currItem.data.unReadNum = 0;
        currItem.SetData(currItem.data);
        ShowMsg();
    }

    private void ShowMsg()
    {
        HKContactsData data = currItem.data;
        StringBuilder sb = new StringBuilder();
        foreach (HKChatVo vo in data.ChatList) sb.AppendLine(string.Format("[c7e8ef]{0}:[-][7eadb8]{1}[-]", vo.sender_name, vo.content));
        // Mail and invite rows are rebuilt for every contact, and an empty list hides all rows in
        // its pool, so switching to a chat channel hides them.
        ShowMails(data.MailList);
        ShowRows(data.TeamIntaiveList, teamNoticeItem, teamRows, "teamInvite");
        ShowRows(data.GuildIntaiveList, guildNoticeItem, guildRows, "guildInvite");
        msgLabel.text = sb.ToString();
    }

    private void ShowMails(List<HKMailVo> _mails)
    {
        for (int i = 0; i < _mails.Count; i++)
        {
            if (i >= emailRows.Count)
            {
                HKSingleEmailItem row = NGUITools.AddChild(emailItem.transform.parent.gameObject, emailItem.gameObject).GetComponent<HKSingleEmailItem>();
                row.name = "mail" + i;
                emailRows.Add(row);
            }
            emailRows[i].gameObject.SetActive(true);
            emailRows[i].SetData(_mails[i]);
        }
        for (int i = _mails.Count; i < emailRows.Count; i++)
        {
            emailRows[i].gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Takes a non-generic IList so the team and guild invite lists share one pooling routine.
    /// </summary>
    private void ShowRows(System.Collections.IList _list, BaseListItem _template, List<BaseListItem> _rows, string _name)
    {
        for (int i = 0; i < _list.Count; i++)
        {
            if (i >= _rows.Count)
            {
                BaseListItem row = NGUITools.AddChild(_template.transform.parent.gameObject, _template.gameObject).GetComponent<BaseListItem>();
                row.name = _name + i;
                _rows.Add(row);
            }
            _rows[i].gameObject.SetActive(true);
            // Each row gets its index and the raw list entry through OnSetItemData.
            _rows[i].OnSetItemData(i, _list[i]);
        }
        for (int i = _list.Count; i < _rows.Count; i++)
        {
            _rows[i].gameObject.SetActive(false);
        }
    }
}
