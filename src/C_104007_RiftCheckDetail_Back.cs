using System.Collections.Generic;
using HKNetCore;

/// <summary>
/// 时空裂隙详情: the rift id, then the defending and the challenging players (each a short count
/// of PlayerItemModel), handed to HKRiftNetData.SetRiftDetailsTipsPlays.
/// </summary>
public class C_104007_RiftCheckDetail_Back
{
    public static void parseData()
    {
        int riftId = HKNetWorkMessageBack.ReadInt();
        List<PlayerItemModel> defensePlayers = ReadPlayers();
        List<PlayerItemModel> dekaronPlayers = ReadPlayers();
        HKSingletonMonoBehaviour<HKRiftNetData>.GetInstance().SetRiftDetailsTipsPlays(riftId, defensePlayers, dekaronPlayers);
    }

    public static List<PlayerItemModel> ReadPlayers()
    {
        List<PlayerItemModel> list = new List<PlayerItemModel>();
        int count = HKNetWorkMessageBack.ReadShort();
        for (int i = 0; i < count; i++)
        {
            list.Add(ReadPlayer());
        }
        return list;
    }

    /// <summary>
    /// One PlayerItemModel: id, job, MemberName, grade, fightNum.
    /// </summary>
    public static PlayerItemModel ReadPlayer()
    {
        PlayerItemModel model = new PlayerItemModel();
        model.id = HKNetWorkMessageBack.ReadInt();
        model.job = HKNetWorkMessageBack.ReadInt();
        model.MemberName = HKNetWorkMessageBack.ReadString();
        model.grade = HKNetWorkMessageBack.ReadInt();
        model.fightNum = HKNetWorkMessageBack.ReadInt();
        return model;
    }
}
