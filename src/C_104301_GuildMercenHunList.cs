using System.Collections.Generic;
using HKNetCore;

/// <summary>
/// 公会佣兵之魂捐献列表: a short count of rows (id, roleId, MemberName, grade, job, guildPlace,
/// mercenHunId, donationNum, lastTime), handed to HKMercenHunListManager.SetDataList; then the
/// hero's fatigue (HKGuildNetData.GuildMercenHunFatigueNum) and the request cooldown in seconds
/// (ChangeDonationCD).
/// </summary>
public class C_104301_GuildMercenHunList
{
    public static void parseData()
    {
        List<GuildMercenDonationItemModel> list = new List<GuildMercenDonationItemModel>();
        int count = HKNetWorkMessageBack.ReadShort();
        for (int i = 0; i < count; i++)
        {
            GuildMercenDonationItemModel model = new GuildMercenDonationItemModel();
            model.id = HKNetWorkMessageBack.ReadInt();
            model.roleId = HKNetWorkMessageBack.ReadInt();
            model.MemberName = HKNetWorkMessageBack.ReadString();
            model.grade = HKNetWorkMessageBack.ReadInt();
            model.job = HKNetWorkMessageBack.ReadInt();
            model.guildPlace = HKNetWorkMessageBack.ReadInt();
            model.mercenHunId = HKNetWorkMessageBack.ReadInt();
            model.donationNum = HKNetWorkMessageBack.ReadInt();
            model.lastTime = HKNetWorkMessageBack.ReadInt();
            list.Add(model);
        }
        HKSingletonMonoBehaviour<HKMercenHunListManager>.GetInstance().SetDataList(list);
        HKGuildNetData.GetInstance().GuildMercenHunFatigueNum = HKNetWorkMessageBack.ReadInt();
        HKSingletonMonoBehaviour<HKMercenHunListManager>.GetInstance().ChangeDonationCD(HKNetWorkMessageBack.ReadInt());
    }
}
