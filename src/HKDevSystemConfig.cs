/// <summary>
/// 开发中的系统开关
/// </summary>
public class HKDevSystemConfig
{
    public static bool MercenSwitch = true;     //战斗中切换佣兵
}
