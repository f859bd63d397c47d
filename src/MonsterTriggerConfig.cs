using System;

/// <summary>
/// 怪物身上的触发器配置
/// </summary>
[Serializable]
public class MonsterTriggerConfig : TriggerConfigBase
{
}
