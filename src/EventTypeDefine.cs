/// <summary>
/// 事件类型 (推荐佣兵出战窗口).
/// </summary>
public class EventTypeDefine
{
    public enum EVENTTYPE
    {
        UITELEPORT = 1208,          // 进入关卡, payload instance id
        ENTERBUTTONSTATE = 1162,    // 恢复世界boss界面, payload bool
    }
}
