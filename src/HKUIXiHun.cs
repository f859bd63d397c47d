/// <summary>
/// 吸魂: isWork 为 true 时拾取灵魂的动作在进行中(切场景时复位)
/// </summary>
public class HKUIXiHun
{
    public static bool isWork = false;
}
