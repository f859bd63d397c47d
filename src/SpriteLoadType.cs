/// <summary>
/// 精灵模型的加载类别，也是资源目录名(HKSprite/NPC)
/// </summary>
public enum SpriteLoadType
{
    NPC,
}
