/// <summary>
/// 关卡配置表(instance_config)的一行
/// </summary>
public class HKInstanceConfig
{
    public int id;
    /// <summary>关卡元素(HKSpriteDefine.HKElementDefine)</summary>
    public int element;
}
