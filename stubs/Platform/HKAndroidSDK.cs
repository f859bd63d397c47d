// Stand-in for the platform SDK's native plug-in (HKAndroidSDK): no SDK outside the device; calls are logged and payment always answers unpaid.
using System.IO;

/// <summary>
/// 安卓渠道(COOL_CAT) SDK 的替身：没有真实SDK，调用只记日志；支付一律回调未支付
/// </summary>
public class HKAndroidSDK : HKSingletonMonoBehaviour<HKAndroidSDK>
{
    private void Call(string _name)
    {
        HKDebug.Log("HKAndroidSDK stand-in: " + _name, "g", "HKDEBUG");
    }

    public void HJLogin() { Call("HJLogin"); }
    public void HJLogout() { Call("HJLogout"); }
    public void HJUserCenter() { Call("HJUserCenter"); }
    public void HJSwitchAccount() { Call("HJSwitchAccount"); }
    public void HJExitGame() { Call("HJExitGame"); }
    public void GaeaLogin(string _gaeaId, string _loginType) { Call("GaeaLogin " + _gaeaId); }
    public void RoleRegist(string _accountId, string _serverId) { Call("RoleRegist " + _accountId); }
    public void RoleLogin(string _accountId, string _serverId, int _level) { Call("RoleLogin " + _accountId); }
    public void SetLevel(int _level, string _accountId) { Call("SetLevel " + _level); }
    public void SetEvent(string _identifier) { Call("SetEvent " + _identifier); }

    public void HJSubmitExtendData(string _roleId, string _roleName, string _roleLevel, string _serverId, string _serverName, long _createTime, long _levelChangeTime, string _ext)
    {
        Call("HJSubmitExtendData " + _roleId);
    }

    //没有计费：回调未支付
    public void HJPay(string _payInfo)
    {
        Call("HJPay");
        HKSingletonMonoBehaviour<HKSDKUtils>.GetInstance().payFailedCallback("unpaid");
    }

    //本机剩余空间(字节)
    public long GetFreeStorage()
    {
        // Measures the drive that holds the process's current working directory on the host
        // machine, not the device storage the native plug-in reports.
        return new DriveInfo(Path.GetPathRoot(Path.GetFullPath("."))).AvailableFreeSpace;
    }
}
