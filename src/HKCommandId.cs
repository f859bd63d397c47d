/// <summary>
/// 事件id (reply handlers broadcast these to HKEventSystem): MSG_xxxx is event xxxx.
/// </summary>
public class HKCommandId
{
    public const int MSG_1010 = 1010;   // 地下城积分排行
    public const int MSG_1011 = 1011;   // 地下城钻石惊喜
    public const int MSG_1049 = 1049;   // 地下城收取产出
    public const int MSG_1055 = 1055;   // 地下城移除模型
    public const int MSG_1084 = 1084;   // 地下城热点消息
    public const int MSG_1161 = 1161;   // 装备收集状态变化
}
