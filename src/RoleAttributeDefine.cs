/// <summary>
/// 角色货币属性
/// </summary>
public class RoleAttributeDefine
{
    /// <summary>
    /// 货币变化事件(1090)带的类型，取值同 HKSpritePropertyDefine 的属性编号
    /// </summary>
    public enum AttributeType
    {
        /// <summary>
        /// These values must stay equal to the property ids carried by event 1090; the gaps between
        /// them come from those ids.
        /// </summary>
        FriendShip = 18,            //荣誉(竞技场商店货币) = CURR_HONOR
        Coin = 102,                 //金币 = CURR_GOLD
        Dimondes = 103,             //钻石 = CURR_DIAMOND
        MagicStone = 106,           //魔晶
        GuildDonation = 107,        //公会贡献 = GUILD_DONATION
        SpellPassivePoint = 109,    //被动技能点
    }
}
