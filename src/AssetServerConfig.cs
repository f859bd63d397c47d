using LitJson;
using UnityEngine;

/// <summary>
/// 资源服务器配置, 读自 Resources/ClientSettings.json(地址都在 serverRoot 之下)
/// </summary>
public class AssetServerConfig
{
    /// <summary>
    /// 客户端设置文件的内容
    /// </summary>
    public static readonly JsonData Settings = JsonMapper.ToObject(Resources.Load<TextAsset>("ClientSettings").text);

    public static string AssetServerConfigVersion = (string)Settings["assetServerConfigVersion"];
    public static string ClientVersion = (string)Settings["clientVersion"];
    public static string CurAgent = (string)Settings["curAgent"];
    /// <summary>
    /// GM/资源服务器根地址, 以 / 结尾
    /// </summary>
    public static string GMServerRoot = (string)Settings["serverRoot"];
    /// <summary>
    /// 白名单查询(相对 GMServerRoot), 返回 0 或白名单编号
    /// </summary>
    public static string gmWhiteManInfo = (string)Settings["gmWhiteManInfo"];
    public static bool isGooglePay = (bool)Settings["isGooglePay"];
    /// <summary>
    /// 场景资源包是否分包(进主城后再下)
    /// </summary>
    public static bool isOpenNineDownload = (bool)Settings["isOpenNineDownload"];
    /// <summary>
    /// 场景资源包是否边玩边下(TheadDownload)
    /// </summary>
    public static bool isOpenPalyDownload = (bool)Settings["isOpenPalyDownload"];
    public static bool isSetPrivateServer = (bool)Settings["isSetPrivateServer"];
    /// <summary>
    /// 强制按白名单用户处理
    /// </summary>
    public static bool isSetWhiteMan = (bool)Settings["isSetWhiteMan"];
}
