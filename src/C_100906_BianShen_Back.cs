using HKNetCore;

/// <summary>
/// 变身: the new player state (byte), handed as int to HKEventSystem.heroShapeshift (event 1025).
/// </summary>
public class C_100906_BianShen_Back
{
    public static void parseData()
    {
        int playerState = HKNetWorkMessageBack.ReadByte();
        HKEventSystem.getInstance().broadcastEvent(1025, playerState);
    }
}
