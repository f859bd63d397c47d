using HKNetCore;

/// <summary>
/// 全部联系人: a short count of private-chat contacts (layout of ReadLinkMan) that replace
/// HKChatDataManager.privateChatData.
/// </summary>
public class C101001_AlllLinkManData
{
    public static void parseData()
    {
        var dic = HKSingletonMonoBehaviour<HKChatDataManager>.GetInstance().privateChatData;
        dic.Clear();
        int count = HKNetWorkMessageBack.ReadShort();
        for (int i = 0; i < count; i++)
        {
            HKContactsData data = ReadLinkMan();
            dic[data.player_id] = data;
        }
    }

    /// <summary>
    /// One contact, HKContactsData's fields in order: player_id int, player_name, onLine bool,
    /// unReadNum int.
    /// </summary>
    public static HKContactsData ReadLinkMan()
    {
        HKContactsData data = new HKContactsData(HKSocialDefine.ChatChannel.Private);
        data.player_id = HKNetWorkMessageBack.ReadInt();
        data.player_name = HKNetWorkMessageBack.ReadString();
        data.onLine = HKNetWorkMessageBack.ReadBool();
        data.unReadNum = HKNetWorkMessageBack.ReadInt();
        return data;
    }
}
