/*
 * Holds one HKContactsData per fixed channel, plus private-chat contacts keyed by player id.
 * GetChannelData maps a channel to its fixed entry. HasUnRead folds private unread counts, unread
 * mail and open invites into one flag. ChangeOnLineState copies a player's online state into both
 * the private contact and the friends list.
 */
using System.Collections.Generic;

/// <summary>
/// 聊天、邮件和邀请数据
/// </summary>
public class HKChatDataManager : HKSingletonMonoBehaviour<HKChatDataManager>
{
    public HKContactsData worldChatData = new HKContactsData(HKSocialDefine.ChatChannel.WorldChat);
    public HKContactsData guildChatData = new HKContactsData(HKSocialDefine.ChatChannel.GuildChat);
    public HKContactsData teamChatData = new HKContactsData(HKSocialDefine.ChatChannel.TeamChat);
    public HKContactsData mailData = new HKContactsData(HKSocialDefine.ChatChannel.SysEmail);
    public HKContactsData teamInviteData = new HKContactsData(HKSocialDefine.ChatChannel.TeamInvite);
    public HKContactsData guildInviteData = new HKContactsData(HKSocialDefine.ChatChannel.GuildInvite);
    /// <summary>
    /// 私聊对象 玩家id -> 联系人
    /// </summary>
    public Dictionary<int, HKContactsData> privateChatData = new Dictionary<int, HKContactsData>();

    /// <summary>
    /// 频道对应的联系人数据，私聊返回null
    /// </summary>
    public HKContactsData GetChannelData(HKSocialDefine.ChatChannel _channel)
    {
        // Private and any other channel fall through to null, so callers look private chats up in
        // privateChatData by player id.
        switch (_channel)
        {
            case HKSocialDefine.ChatChannel.WorldChat: return worldChatData;
            case HKSocialDefine.ChatChannel.GuildChat: return guildChatData;
            case HKSocialDefine.ChatChannel.TeamChat: return teamChatData;
            case HKSocialDefine.ChatChannel.SysEmail: return mailData;
            case HKSocialDefine.ChatChannel.TeamInvite: return teamInviteData;
            case HKSocialDefine.ChatChannel.GuildInvite: return guildInviteData;
        }
        return null;
    }

    /// <summary>
    /// 有未读私聊、未读邮件或未处理的邀请
    /// </summary>
    public bool HasUnRead()
    {
        foreach (HKContactsData data in privateChatData.Values)
        {
            if (data.unReadNum > 0) return true;
        }
        if (mailData.MailList.Exists(l => !l.isRead)) return true;
        // An invite counts as pending only when it is neither failed nor forbidden; checking stops
        // at the first hit, in the order private chats, mail, invites.
        return teamInviteData.TeamIntaiveList.Exists(l => !l.isFail && !l.isForbidden)
            || guildInviteData.GuildIntaiveList.Exists(l => !l.isFail && !l.isForbidden);
    }

    /// <summary>
    /// 好友上下线：更新私聊联系人和好友列表
    /// </summary>
    public void ChangeOnLineState(int _playerId, bool _onLine)
    {
        HKContactsData contact;
        // Players with no private contact, or not in the friends list, are skipped for that part,
        // so unknown ids change nothing.
        if (privateChatData.TryGetValue(_playerId, out contact))
        {
            contact.onLine = _onLine;
        }
        HKFriendVo friend;
        if (HKFriendsListDataManager.GetInstance().friendsDict.TryGetValue(_playerId, out friend))
        {
            friend.onLine = _onLine;
        }
    }
}
