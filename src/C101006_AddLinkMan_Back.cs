/// <summary>
/// 添加联系人: one contact (layout of C101001_AlllLinkManData.ReadLinkMan) put into
/// HKChatDataManager.privateChatData.
/// </summary>
public class C101006_AddLinkMan_Back
{
    public static void parseData()
    {
        HKContactsData data = C101001_AlllLinkManData.ReadLinkMan();
        HKSingletonMonoBehaviour<HKChatDataManager>.GetInstance().privateChatData[data.player_id] = data;
    }
}
