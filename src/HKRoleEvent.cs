/// <summary>
/// 角色相关事件id (the same numbers HKEventSystem's other broadcasters send).
/// </summary>
public class HKRoleEvent
{
    public const int OPEN_MODUGLE = 1019;               // 打开功能模块, payload moduleType
    public const int ENTER_INSTANCE = 1028;             // 显示关卡描述, payload instance id
    public const int OPEN_ALIPAY_CHARGE_LAYER = 1209;   // 打开充值层
}
