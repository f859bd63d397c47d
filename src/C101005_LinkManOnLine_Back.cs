using HKNetCore;

/// <summary>
/// 联系人上下线: the player's id and whether online, handed to HKChatDataManager.ChangeOnLineState.
/// </summary>
public class C101005_LinkManOnLine_Back
{
    public static void parseData()
    {
        int playerId = HKNetWorkMessageBack.ReadInt();
        bool onLine = HKNetWorkMessageBack.ReadBool();
        HKSingletonMonoBehaviour<HKChatDataManager>.GetInstance().ChangeOnLineState(playerId, onLine);
    }
}
