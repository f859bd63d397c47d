// Stand-in for the platform SDK's native plug-in (HKAndroidSDK_GALRINEX): no SDK outside the device; calls are logged and payment always answers unpaid.
/// <summary>
/// 安卓渠道(GALRINEX: Google/Facebook) SDK 的替身：调用只记日志，按钮都不显示；支付一律回调未支付
/// </summary>
public class HKAndroidSDK_GALRINEX : HKSingletonMonoBehaviour<HKAndroidSDK_GALRINEX>
{
    public static bool IsShowFbBtn;
    public static bool IsShowFbEffect;
    public static bool IsShowFiveStarBtn;
    public static bool IsShowOtherPay;

    private void Call(string _name)
    {
        HKDebug.Log("HKAndroidSDK_GALRINEX stand-in: " + _name, "g", "HKDEBUG");
    }

    public void OnLogin() { Call("OnLogin"); }
    public void SwitchAccount() { Call("SwitchAccount"); }
    public void OpenFBGiftActivity() { Call("OpenFBGiftActivity"); }
    public void GoGooglePlay() { Call("GoGooglePlay"); }

    public void OnGooglePay(string _payInfo)
    {
        Call("OnGooglePay");
        HKSingletonMonoBehaviour<HKSDKUtils>.GetInstance().payFailedCallback("unpaid");
    }

    public void OnMorePay(string _payInfo)
    {
        Call("OnMorePay");
        HKSingletonMonoBehaviour<HKSDKUtils>.GetInstance().payFailedCallback("unpaid");
    }
}
