using System.Collections.Generic;
using HKNetCore;

/// <summary>
/// 公会BOSS记录: GuildTeamCurrProgressModel's fields in order (currLevel, monsterDeadNum, hpMax,
/// hpHurt ints), then a short count of GuildTeamRecordItem (ranking, job ints, name, level,
/// fightNum, hurt ints), for an open HKGuildTeamWindow's boss page.
/// </summary>
public class C_101337_GuildWorldBossRecord_Back
{
    public static void parseData()
    {
        GuildTeamCurrProgressModel progress = new GuildTeamCurrProgressModel();
        progress.currLevel = HKNetWorkMessageBack.ReadInt();
        progress.monsterDeadNum = HKNetWorkMessageBack.ReadInt();
        progress.hpMax = HKNetWorkMessageBack.ReadInt();
        progress.hpHurt = HKNetWorkMessageBack.ReadInt();
        List<GuildTeamRecordItem> records = new List<GuildTeamRecordItem>();
        int count = HKNetWorkMessageBack.ReadShort();
        for (int i = 0; i < count; i++)
        {
            GuildTeamRecordItem item = new GuildTeamRecordItem();
            item.ranking = HKNetWorkMessageBack.ReadInt();
            item.job = HKNetWorkMessageBack.ReadInt();
            item.name = HKNetWorkMessageBack.ReadString();
            item.level = HKNetWorkMessageBack.ReadInt();
            item.fightNum = HKNetWorkMessageBack.ReadInt();
            item.hurt = HKNetWorkMessageBack.ReadInt();
            records.Add(item);
        }
        HKGuildTeamWindow win = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKGuildTeamWindow>(HKUIDefine.WindowType.GuildTeamWindow, false);
        if (win != null && win.gameObject.activeInHierarchy)
        {
            win.guildBossObj.SetRecord(progress, records);
        }
    }
}
