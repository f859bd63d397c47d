using HKNetCore;

/// <summary>
/// 删除联系人: the player's id, removed from HKChatDataManager.privateChatData.
/// </summary>
public class C101004_DeleteLinkMan_Back
{
    public static void parseData()
    {
        HKSingletonMonoBehaviour<HKChatDataManager>.GetInstance().privateChatData.Remove(HKNetWorkMessageBack.ReadInt());
    }
}
