/// <summary>
/// 一条聊天消息
/// </summary>
public class HKChatVo : HKContactVo
{
    /// <summary>
    /// Private messages are filed under the contact with this player id.
    /// </summary>
    public int sender_id;
    public string sender_name;
    public int vipLevel;
    public string content;
}
