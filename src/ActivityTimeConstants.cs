/// <summary>
/// 限时活动的类型(服务器活动开关编号)
/// </summary>
public enum ActivityTimeConstants
{
    StartTime_LimitTimeShop = 1,    //限时商店
}
