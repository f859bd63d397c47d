/// <summary>
/// 资源包里资源的类型
/// </summary>
public enum AssetBundleType
{
    Prefab,
    Texture,
}
