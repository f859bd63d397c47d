/// <summary>
/// 资源包种类, 每种在服务器和本地各有一个同名目录和版本文件
/// </summary>
public enum ResKind
{
    Scenes,
}
