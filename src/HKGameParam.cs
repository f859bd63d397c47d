/// <summary>
/// 服务器下发的游戏参数(C100011_GameParam 按名字填写)
/// </summary>
public class HKGameParam
{
    public static int social_friend_limit;              //好友上限
    public static int shilian_day_free_Enter_count;     //试炼每日免费进入次数
    public static int gmc_continue_time;                //公会佣兵魂捐献持续时间(秒)
    public static int gmc_tired_value;                  //公会佣兵魂捐献疲劳上限
    public static int guild_boss_comm_reset;            //公会BOSS普通重置消耗公会经验
    public static int guild_boss_super_reset;           //公会BOSS超级重置消耗钻石
    /// <summary>
    /// Strings start empty rather than null, so readers can handle them before the server sets
    /// values.
    /// </summary>
    public static string guild_boss_reset_time = string.Empty;  //公会BOSS每日重置时间
    public static string riftDropItems = string.Empty;  //时空裂隙掉落 id,num&id,num
    /// <summary>
    /// Multipliers start at 1 so rewards stay unchanged until the server sets them.
    /// </summary>
    public static float world_boss_add_radion_one = 1f;     //世界BOSS 1人奖励倍率
    public static float world_boss_add_radion_two = 1f;     //2人组队
    public static float world_boss_add_radion_three = 1f;   //3人组队
}
