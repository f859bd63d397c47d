using System;

/// <summary>
/// 关卡配置里触发器的基类
/// </summary>
[Serializable]
public class TriggerConfigBase
{
}
