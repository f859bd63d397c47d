/// <summary>
/// 公会佣兵之魂捐献列表的一行
/// </summary>
public class GuildMercenDonationItemModel
{
    public int id;              //捐献记录id
    public int roleId;          //捐献者角色id
    public string MemberName;   //捐献者名字
    public int grade;           //等级
    public int job;             //职业
    public int guildPlace;      //公会职位
    public int mercenHunId;     //佣兵之魂物品id
    public int donationNum;     //已捐献数量
    /// <summary>
    /// Holds the value as received; nothing here counts it down.
    /// </summary>
    public int lastTime;        //剩余时间(秒)
}
