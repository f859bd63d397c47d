using HKNetCore;

/// <summary>
/// 复活: the role id and its revive count, handed to HKRiftNetData.PlayerReborn.
/// </summary>
public class C_104016_RiftReborn_Back
{
    public static void parseData()
    {
        int roleId = HKNetWorkMessageBack.ReadInt();
        int rebornNum = HKNetWorkMessageBack.ReadInt();
        HKSingletonMonoBehaviour<HKRiftNetData>.GetInstance().PlayerReborn(roleId, rebornNum);
    }
}
