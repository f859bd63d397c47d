/// <summary>
/// 资源服务器/渠道代理，与 AssetServerConfig.CurAgent 比较
/// </summary>
public class AssetServerAgent
{
    public const string ASSETSERVER_COOL_CAT = "COOL_CAT";
    public const string ASSETSERVER_GALRINEX = "GALRINEX";
}
