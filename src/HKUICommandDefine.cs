/// <summary>
/// 界面命令id (callers cast them to uint).
/// </summary>
public class HKUICommandDefine
{
    public const int COMMAND_ONLINE_GIFT_QUICK_BUY = HKEventDefineEnum.PopItemAdvice;  // object[] { item id, count, window }
    public const int COMMAND_SHOW_MERCEN_DETAIL = 1203;    // MercenDetailDataModel
    public const int COMMAND_SEND_MERCENLIST_GROW = 1070;  // object[] { list type, count }, as event 1070
}
