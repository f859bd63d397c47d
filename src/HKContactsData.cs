/*
 * One entry in the chat contact list, either a channel or a private chat partner. It holds
 * messages, mail and invites in separate lists, and an unread count that HKContactsUI raises on
 * new messages and clears on selection.
 */
using System.Collections.Generic;

/// <summary>
/// 聊天窗口联系人列表的一项：一个频道或一个私聊玩家，以及它的消息
/// </summary>
public class HKContactsData
{
    public HKSocialDefine.ChatChannel channel;
    public int player_id;           //私聊对象，频道为0
    public string player_name;
    public bool onLine;
    public int unReadNum;           //未读数
    public List<HKChatVo> ChatList = new List<HKChatVo>();
    public List<HKMailVo> MailList = new List<HKMailVo>();
    public List<HKTeamInviteVo> TeamIntaiveList = new List<HKTeamInviteVo>();
    public List<HKGuildInviteVo> GuildIntaiveList = new List<HKGuildInviteVo>();

    public HKContactsData(HKSocialDefine.ChatChannel _channel)
    {
        channel = _channel;
    }
}
