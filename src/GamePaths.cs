/// <summary>
/// 资源检测与登录用到的网址, 都是 AssetServerConfig.GMServerRoot 加上设置文件里的相对路径
/// </summary>
public class GamePaths
{
    /// <summary>
    /// Builds each address once, when the class is first used, by putting
    /// AssetServerConfig.GMServerRoot in front of the relative path stored under a key in
    /// AssetServerConfig.Settings. Later changes to the root or the settings do not reach these
    /// fields.
    /// </summary>
    public static string downloadConfigUrl = Url("downloadConfigUrl");
    public static string downloadServerType = Url("downloadServerType");
    public static string downloadNetCheckUrl = Url("downloadNetCheckUrl");
    public static string downAssetBundleLoadRootPath = Url("downAssetBundleLoadRootPath");
    public static string UnableModelsURL = Url("unableModelsURL");
    public static string sytelixResGMServerNoticeReturn = Url("noticeUrl");
    public static string serverListUrl = Url("serverListUrl");

    private static string Url(string _key)
    {
        return AssetServerConfig.GMServerRoot + (string)AssetServerConfig.Settings[_key];
    }
}
