// Stand-in for the platform SDK's native plug-in (HKiOSSdk): no SDK outside the device; calls are logged and payment always answers unpaid.
using System.IO;
using UnityEngine;

/// <summary>
/// iOS 平台 SDK 的替身：这里没有原生插件，调用只记日志；支付总是回答未支付
/// </summary>
public class HKiOSSdk
{
    /// <summary>渠道名，没有原生 SDK 时为空</summary>
    public static string HjChannelNameStr
    {
        get { return string.Empty; }
    }

    private static void Log(string _msg)
    {
        HKDebug.Log("HKiOSSdk : " + _msg + " (no native SDK)", "g", "HKDEBUG");
    }

    public static void LoginSDK() { Log("LoginSDK"); }

    public static void LogoutSDK() { Log("LogoutSDK"); }

    public static void ChangeAccount() { Log("ChangeAccount"); }

    public static void UserCenter(string _gamerInfo) { Log("UserCenter " + _gamerInfo); }

    public static void ShowToolBarSDK() { Log("ShowToolBarSDK"); }

    public static void IsShowToolbarSDK(bool _show) { Log("IsShowToolbarSDK " + _show); }

    public static void ShowFBActivity() { Log("ShowFBActivity"); }

    public static void CheckFBActivityCount(string _userInfo) { Log("CheckFBActivityCount " + _userInfo); }

    public static void FiveStartsActivity() { Log("FiveStartsActivity"); }

    public static void PayAnalyse(string _payInfo) { Log("PayAnalyse " + _payInfo); }

    public static void px_Go2AppStore(string _url) { Log("px_Go2AppStore " + _url); }

    public static void px_SDKGaeaAutoEvent(string _identifier) { Log("px_SDKGaeaAutoEvent " + _identifier); }

    public static void px_SDKGaeaLogin(string _gaeaId, string _loginType) { Log("px_SDKGaeaLogin " + _gaeaId); }

    public static void px_SDKGaeaCreateRole(string _accountId, string _serverId) { Log("px_SDKGaeaCreateRole " + _accountId); }

    public static void px_SDKGaeaRoleLogin(string _accountId, string _serverId, int _level) { Log("px_SDKGaeaRoleLogin " + _accountId); }

    public static void px_SDKGaeaRoleSetLevel(int _level, string _accountId) { Log("px_SDKGaeaRoleSetLevel " + _level); }

    /// <summary>
    /// 支付：计费替身总是回答未支付
    /// </summary>
    public static void PaySDK(string _payInfo)
    {
        Log("PaySDK " + _payInfo);
        HKSingletonMonoBehaviour<HKSDKUtils>.GetInstance().payFailedCallback("unpaid");
    }

    /// <summary>
    /// 存档目录所在磁盘的剩余空间(字节)
    /// </summary>
    public static long getFreeStorageSpace()
    {
        // The figure is the host drive that holds Application.persistentDataPath, so tests see the
        // free space of the machine running them.
        string root = Path.GetPathRoot(Path.GetFullPath(Application.persistentDataPath));
        return new DriveInfo(root).AvailableFreeSpace;
    }
}
