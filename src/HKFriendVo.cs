/// <summary>
/// 好友系统中的一名玩家；字段顺序即服务器发送顺序(见 HKFriendInfoCommand)
/// </summary>
public class HKFriendVo
{
    /// <summary>
    /// The values are also the indexes of HKFriendsListWindow.tabBtns, which casts a button's index
    /// straight to this enum.
    /// </summary>
    public enum Tab_Style
    {
        Friend = 0,         //好友
        Forbidden = 1,      //黑名单
        MakingFriends = 2,  //好友申请
        FilterList = 3,     //一键征友的推荐列表
    }

    public int player_id;
    public string player_name;
    public HKSpriteDefine.HKPlayerState player_job;
    /// <summary>
    /// Read from the network as a short, and VIP level as a byte, then widened into these int
    /// fields.
    /// </summary>
    public int player_level;
    public int player_vip_level;
    public int player_gs;                   //战力
    public string player_guild_name;
    public string PeerageName;              //爵位名
    public bool onLine;
    public long Date;                       //最后上线时间(Unix 秒)
    public int give_him_sp_limit;           //今天还能送他体力的次数
    public int receive_sp_count;            //他送给我的体力次数
    public Tab_Style tabStyle;
}
