/// <summary>
/// 断线重连状态: the heartbeat checks run only while NotLinked.
/// </summary>
public class HKNetReconnection : HKSingletonMonoBehaviour<HKNetReconnection>
{
    public enum ReconnectionState
    {
        NotLinked,
        Linking,
    }

    public ReconnectionState state = ReconnectionState.NotLinked;
}
