/*
 * Carries one system event's type with its argument array, both set by the constructor.
 */
namespace thelab.events
{
    /// <summary>
    /// 系统事件：事件类型和参数
    /// </summary>
    public class BaseEvent
    {
        public HKApplicationDefine.HKSystemEvent type;
        public object[] args;

        public BaseEvent(HKApplicationDefine.HKSystemEvent _type, object[] _args)
        {
            type = _type;
            args = _args;
        }
    }
}
