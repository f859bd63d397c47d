/// <summary>
/// 精灵类型(编号与 HKSpriteDefine.SpriteType 相同，关卡配置按编号保存)
/// </summary>
public enum SpriteType
{
    Hero = 3,
}
