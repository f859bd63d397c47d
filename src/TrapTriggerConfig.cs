using System;

/// <summary>
/// 机关的触发器配置
/// </summary>
[Serializable]
public class TrapTriggerConfig : TriggerConfigBase
{
}
