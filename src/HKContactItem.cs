/*
 * One contact row: SetData shows the player name for private chats or the channel name otherwise,
 * plus a red point while unread messages remain.
 */
using UnityEngine;

/// <summary>
/// 聊天窗口左侧联系人列表的一行
/// </summary>
public class HKContactItem : MonoBehaviour
{
    public UILabel nameLabel;
    public UISprite redPoint;
    public HKContactsData data;

    public void SetData(HKContactsData _data)
    {
        data = _data;
        nameLabel.text = data.channel == HKSocialDefine.ChatChannel.Private ? data.player_name : HKSocialDefine.GetChannelName(data.channel);
        redPoint.enabled = data.unReadNum > 0;
    }
}
