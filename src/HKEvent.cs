/// <summary>
/// 佣兵魂 / 道具不足 事件id.
/// </summary>
public class HKEvent
{
    public const int On_Click_Enough_Item = HKEventDefineEnum.PopItemAdvice;   // object[] { item id, count, window }
    public const int ON_GUILD_MAIN_ANNEX_VIEW_UPDATE = 1204;
    public const int ON_CLOSE_MERCEN_HUNTVIEW = 1205;
    public const int ON_OPEN_MERCENMAIN_RIGHTVIEW = 1206;
}
