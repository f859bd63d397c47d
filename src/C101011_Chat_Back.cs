using HKNetCore;

/// <summary>
/// 聊天消息: HKChatVo's fields in order (channel byte, sender_id int, sender_name, vipLevel byte,
/// content), kept in its channel's HKChatDataManager data (so a chat window opened later shows it)
/// and handed to HKEventSystem.AddSocialMsg (event 1005).
/// </summary>
public class C101011_Chat_Back
{
    public static void parseData()
    {
        HKChatVo item = new HKChatVo();
        item.channel = (HKSocialDefine.ChatChannel)HKNetWorkMessageBack.ReadByte();
        item.sender_id = HKNetWorkMessageBack.ReadInt();
        item.sender_name = HKNetWorkMessageBack.ReadString();
        item.vipLevel = HKNetWorkMessageBack.ReadByte();
        item.content = HKNetWorkMessageBack.ReadString();
        HKContactsData data = HKChatDataManager.GetInstance().GetChannelData(item.channel);
        if (data != null) data.ChatList.Add(item);
        HKEventSystem.getInstance().broadcastEvent(1005, item);
    }
}
