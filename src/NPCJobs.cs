/// <summary>
/// NPC 功能(job)编号，与 CommonTools.GetNpcJobIcon/GetNpcJobName 一致
/// </summary>
public enum NPCJobs
{
    /// <summary>
    /// Explicit values starting at 7 are used as NPC job ids; do not renumber them.
    /// </summary>
    GuildGetOrManagerJobId = 7,     //创建公会/我的公会
    GuildAltarJobId = 8,            //公会祭坛
    GuildShopJobId = 9,             //公会商店
    GuildWelfareJobId = 10,         //公会福利
    UncharteHell = 11,              //无尽地狱
    PrepareMilitaryMaterielJob = 12,//战备物资
    GuildHallJob = 13,              //建设大厅
}
