/*
 * Bridges Unity code and the native mobile SDKs for login, logout, account switching, payment,
 * analytics reporting, free-storage queries and the Facebook and five-star review activities. Most
 * entry points branch on Application.platform. On iPhone they call static HKiOSSdk methods. On
 * Android they forward to the HKAndroidSDK singleton when AssetServerConfig.CurAgent is
 * ASSETSERVER_COOL_CAT, and some methods use HKAndroidSDK_GALRINEX instead; other platforms only
 * log or show a tip. Most methods named ...Callback take a result string and update game state,
 * such as closing the payment waiting window or broadcasting login success. The five-star flow
 * spans calls: FiveStartsActivity saves a per-role timestamp in PlayerPrefs, and
 * appWillEnterForeground later measures the elapsed time to decide whether to report progress to
 * the server.
 */
using UnityEngine;
using System;


/// <summary>
/// The class reaches its own instance, as other classes do, through
/// HKSingletonMonoBehaviour&lt;HKSDKUtils&gt;.GetInstance(). The fields below therefore hold
/// session state shared by every caller of that one instance.
/// </summary>
public class HKSDKUtils : HKSingletonMonoBehaviour<HKSDKUtils>
{
    public static string galrinexAutoLoginKey = "galrinexAutoLoginKey";

    private string deviceTokenStr;

    /// <summary>
    /// The getter replaces null with string.Empty and stores it, so callers never receive null, and
    /// after the first read the field holds "" rather than null. The same null-to-empty rule is
    /// used by GaeaAppID, PlatformStr, DeviceID, DeviceID1, DeviceID2, IpStr, AppVersion,
    /// ChannelAppID, ChannelLoginToken, ChannelLoginExtStr and IOSSpecificModelsStr.
    /// </summary>
    public string DeviceTokenStr
    {
        get
        {
            if (string.IsNullOrEmpty(deviceTokenStr))
            {
                deviceTokenStr = string.Empty;
            }
            return deviceTokenStr;
        }
        set
        {
            deviceTokenStr = value;
        }
    }

    string gameUpdateVersion;

    /// <summary>
    /// Kept in step with AssetServerConfig.AssetServerConfigVersion. An empty field is refilled
    /// from it on read, and a non-empty value set here is written through to it. Setting null or ""
    /// clears only the local field, so the next read returns the config value again.
    /// </summary>
    public string GameUpdateVersion
    {
        get
        {
            if (string.IsNullOrEmpty(gameUpdateVersion))
            {
                gameUpdateVersion = AssetServerConfig.AssetServerConfigVersion;
            }
            return gameUpdateVersion;
        }
        set
        {
            gameUpdateVersion = value;

            if (!string.IsNullOrEmpty(gameUpdateVersion))
            {
                AssetServerConfig.AssetServerConfigVersion = gameUpdateVersion;
            }
        }
    }

    string gaeaAppId;

    public string GaeaAppID
    {
        get
        {
            if (string.IsNullOrEmpty(gaeaAppId))
            {
                gaeaAppId = string.Empty;
            }
            return gaeaAppId;
        }
        set
        {
            gaeaAppId = value;
        }
    }

    

    private string platformStr;

    public string PlatformStr
    {
        get
        {
            if (string.IsNullOrEmpty(platformStr))
            {
                platformStr = string.Empty;
            }
            return platformStr;
        }
        set
        {
            platformStr = value;
        }
    }

    private string channelName;

    /// <summary>
    /// The getter writes eyougameEnChannelStr into channelName on every read and returns it. A
    /// value given to the setter therefore stays in the field only until the next read of this
    /// property, which matters to code that reads the field directly, such as Go2AppPageInAppStore.
    /// </summary>
    public string ChannelName
    {
        get
        {
            channelName = eyougameEnChannelStr;

            return channelName;
        }
        set
        {
            channelName = value;
        }
    }

    private string deviceId;

    public string DeviceID
    {
        get
        {
            if (string.IsNullOrEmpty(deviceId))
            {
                deviceId = string.Empty;   
            }
            return deviceId;
        }
        set
        {
            deviceId = value;
        }
    }

    private string deviceId1;

    public string DeviceID1
    {
        get
        {
            if (string.IsNullOrEmpty(deviceId1))
            {
                deviceId1 = string.Empty;
            }
            return deviceId1;
        }
        set
        {
            deviceId1 = value;
        }
    }

    private string deviceId2;
    
    public string DeviceID2
    {
        get
        {
            if (string.IsNullOrEmpty(deviceId2))
            {
                deviceId2 = string.Empty;
            }
            return deviceId2;
        }
        set
        {
            deviceId2 = value;
        }
    }

    private string ipStr;

    public string IpStr
    {
        get
        {
            if (string.IsNullOrEmpty(ipStr))
            {
                ipStr = string.Empty;
            }
            return ipStr;
        }
        set
        {
            ipStr = value;
        }
    }

    private string appVersion;

    public string AppVersion
    {
        get
        {
            if (string.IsNullOrEmpty(appVersion))
            {
                appVersion = string.Empty;
            }
            return appVersion;
        }
        set
        {
            appVersion = value;
        }
    }

    private string channelAppID;

    public string ChannelAppID
    {
        get
        {
            if (string.IsNullOrEmpty(channelAppID))
            {
                channelAppID = string.Empty;
            }
            return channelAppID;
        }
        set
        {
            channelAppID = value;
        }
    }

    private string channelLoginToken;

    public string ChannelLoginToken
    {
        get
        {
            if (string.IsNullOrEmpty(channelLoginToken))
            {
                channelLoginToken = string.Empty;
            }
            return channelLoginToken;
        }
        set
        {
            channelLoginToken = value;
        }
    }

    private string channelLoginExtStr;

    public string ChannelLoginExtStr
    {
        get
        {
            if (string.IsNullOrEmpty(channelLoginExtStr))
            {
                channelLoginExtStr = string.Empty;
            }
            return channelLoginExtStr;
        }
        set
        {
            channelLoginExtStr = value;
        }
    }

    private string serverTypeStr;

    /// <summary>
    /// On the Windows editor the field is set to "51" whenever it is empty or
    /// AssetServerConfig.isSetPrivateServer is true, replacing any value set earlier. On every
    /// other platform the stored value is returned as it is, which can be null, unlike the other
    /// string properties here.
    /// </summary>
    public string ServerTypeStr
    {
        get
        {
            if (string.IsNullOrEmpty(serverTypeStr) || AssetServerConfig.isSetPrivateServer)
            {
                if (Application.platform == UnityEngine.RuntimePlatform.WindowsEditor)
                {
                    serverTypeStr = "51";
                }
            }
            return serverTypeStr;
        }
        set
        {
            serverTypeStr = value;
        }
    }

    #region Android SDK Function

    /// <summary>
    /// 上报GaeaData 登录
    /// </summary>
    /// <param name="gaeaID">Gaea I.</param>
    /// <param name="loginType">Login type.</param>
    public void GaeaDataSDKLogin(string gaeaID, string loginType)
    {
        // The five GaeaData methods share one shape. iOS calls the matching HKiOSSdk static.
        // Android calls HKAndroidSDK only for ASSETSERVER_COOL_CAT and otherwise logs an error.
        // Any other platform only logs. Nothing is returned, so a caller cannot tell from the
        // result whether the report was sent.
        HKDebug.Log("HKSDKUtils : GaeaDataSDKLogin. ", "g", "HKDEBUG");

        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            HKDebug.Log("HKSDKUtils : GaeaDataSDKLogin, platform is iOS.", "g", "HKDEBUG");

            HKiOSSdk.px_SDKGaeaLogin(gaeaID, loginType);
        }
        else if (Application.platform == RuntimePlatform.Android)
        {
            HKDebug.Log("HKSDKUtils : GaeaDataSDKLogin, platform is android.", "g", "HKDEBUG");

            if(AssetServerConfig.CurAgent == AssetServerAgent.ASSETSERVER_COOL_CAT){
                // Method names differ between layers: the Android call is GaeaLogin, while the iOS
                // call is px_SDKGaeaLogin; both receive the same two strings unchanged.
                HKSingletonMonoBehaviour<HKAndroidSDK>.GetInstance().GaeaLogin(gaeaID, loginType);   
            }
            else
            {
                HKDebug.Error("SDK不存在的方法被调用", "HKDEBUG");   
            }
        }
        else
        {
            HKDebug.Log("HKSDKUtils : GaeaDataSDKLogin, Running on Android or iOS platform can work fine.", "g", "HKDEBUG");
        }
    }

    /// <summary>
    /// 游戏角色创建
    /// </summary>
    /// <param name="accountId">Account identifier.</param>
    /// <param name="serverId">Server identifier.</param>
    public void GaeaDataSDKCreateRole(string accountId, string serverId)
    {
        HKDebug.Log("HKSDKUtils : GaeaDataSDKCreateRole. ", "g", "HKDEBUG");

        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            HKDebug.Log("HKSDKUtils : GaeaDataSDKCreateRole, platform is iOS.", "g", "HKDEBUG");

            HKiOSSdk.px_SDKGaeaCreateRole(accountId, serverId);
        }
        else if (Application.platform == RuntimePlatform.Android)
        {
            HKDebug.Log("HKSDKUtils : GaeaDataSDKCreateRole, platform is android.", "g", "HKDEBUG");

            if(AssetServerConfig.CurAgent == AssetServerAgent.ASSETSERVER_COOL_CAT){
                // On Android the role-creation report goes to HKAndroidSDK.RoleRegist with the
                // account and server ids in the same order as on iOS.
                HKSingletonMonoBehaviour<HKAndroidSDK>.GetInstance().RoleRegist(accountId, serverId);   
            }
            else
            {
                HKDebug.Error("SDK不存在的方法被调用", "HKDEBUG");   
            }
        }
        else
        {
            HKDebug.Log("HKSDKUtils : GaeaDataSDKCreateRole, Running on Android or iOS platform can work fine.", "g", "HKDEBUG");
        }
    }

    /// <summary>
    /// 角色相关信息变动
    /// </summary>
    /// <param name="level">Level.</param>
    /// <param name="accountID">Account I.</param>
    public void GaeaDataSDKRoleSetLevel(int level, string accountID)
    {
        HKDebug.Log("HKSDKUtils : GaeaDataSDKRoleSetLevel. ", "g", "HKDEBUG");

        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            HKDebug.Log("HKSDKUtils : GaeaDataSDKRoleSetLevel, platform is iOS.", "g", "HKDEBUG");

            // The level is passed through as an int on both platforms; no range or sign check is
            // done before forwarding.
            HKiOSSdk.px_SDKGaeaRoleSetLevel(level, accountID);
        }
        else if (Application.platform == RuntimePlatform.Android)
        {
            HKDebug.Log("HKSDKUtils : GaeaDataSDKRoleSetLevel, platform is android.", "g", "HKDEBUG");

            if(AssetServerConfig.CurAgent == AssetServerAgent.ASSETSERVER_COOL_CAT){
                HKSingletonMonoBehaviour<HKAndroidSDK>.GetInstance().SetLevel(level, accountID);   
            }
            else
            {
                HKDebug.Error("SDK不存在的方法被调用", "HKDEBUG");   
            }
        }
        else
        {
            HKDebug.Log("HKSDKUtils : GaeaDataSDKRoleSetLevel, Running on Android or iOS platform can work fine.", "g", "HKDEBUG");
        }
    }

    /// <summary>
    /// 角色登录信息上报
    /// </summary>
    /// <param name="accountId">Account identifier.</param>
    /// <param name="serverId">Server identifier.</param>
    /// <param name="levelId">Level identifier.</param>
    public void GaeaDataSDKRoleLogin(string accountId, string serverId, int levelId)
    {
        HKDebug.Log("HKSDKUtils : GaeaDataSDKRoleLogin. ", "g", "HKDEBUG");

        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            HKDebug.Log("HKSDKUtils : GaeaDataSDKRoleLogin, platform is iOS.", "g", "HKDEBUG");

            HKiOSSdk.px_SDKGaeaRoleLogin(accountId, serverId, levelId);
        }
        else if (Application.platform == RuntimePlatform.Android)
        {
            HKDebug.Log("HKSDKUtils : GaeaDataSDKRoleLogin, platform is android.", "g", "HKDEBUG");

            if(AssetServerConfig.CurAgent == AssetServerAgent.ASSETSERVER_COOL_CAT){
                // The three values are forwarded unchanged and in the same order on both
                // platforms; levelId stays an int.
                HKSingletonMonoBehaviour<HKAndroidSDK>.GetInstance().RoleLogin(accountId, serverId, levelId);   
            }
            else
            {
                HKDebug.Error("SDK不存在的方法被调用", "HKDEBUG");   
            }
        }
        else
        {
            HKDebug.Log("HKSDKUtils : GaeaDataSDKRoleLogin, Running on Android or iOS platform can work fine.", "g", "HKDEBUG");
        }
    }

    /// <summary>
    /// 关键事件上报
    /// </summary>
    /// <param name="identifier">Identifier.</param>
    public void GaeaDataSDKAutoEvent(string identifier)
    {
        HKDebug.Log("HKSDKUtils : GaeaDataSDKAutoEvent. ", "g", "HKDEBUG");

        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            HKDebug.Log("HKSDKUtils : GaeaDataSDKAutoEvent, platform is iOS.", "g", "HKDEBUG");

            HKiOSSdk.px_SDKGaeaAutoEvent(identifier);
        }
        else if (Application.platform == RuntimePlatform.Android)
        {
            HKDebug.Log("HKSDKUtils : GaeaDataSDKAutoEvent, platform is android.", "g", "HKDEBUG");

            if(AssetServerConfig.CurAgent == AssetServerAgent.ASSETSERVER_COOL_CAT){
                // The identifier is forwarded as given, so an empty or null identifier is not
                // filtered before it reaches the SDK.
                HKSingletonMonoBehaviour<HKAndroidSDK>.GetInstance().SetEvent(identifier);   
            }
            else
            {
                HKDebug.Error("SDK不存在的方法被调用", "HKDEBUG");   
            }
        }
        else
        {
            HKDebug.Log("HKSDKUtils : GaeaDataSDKAutoEvent, Running on Android or iOS platform can work fine.", "g", "HKDEBUG");
        }
    }

    //sdk 对unity程序 操作相关的接口，一般是游戏初始化时 加载 的。
    public void appWillResignActive()
    {
        // Only logs; no state is saved here when the app leaves the foreground.
        HKDebug.Log("HKSDKUtils : appWillResignActive", "g", "HKDEBUG");
    }

    public void appWillEnterForeground()
    {
        HKDebug.Log("HKSDKUtils : appWillEnterForeground", "g", "HKDEBUG");

        // Returning to the foreground is when the five-star timer is checked, against the
        // timestamp FiveStartsActivity stored before the player left for the store page.
        CheckToSendFiveStartsActivityToServer();
    }

    /// <summary>
    /// 判断包的标示
    /// </summary>
    private string appstoreChannelStr = "appstore";
    /// <summary>
    /// These three read-only properties expose the channel strings used in comparisons. Their
    /// backing fields are private and are not reassigned anywhere in this class.
    /// </summary>
    public string AppstoreChannelStr
    {
        get
        {
            return appstoreChannelStr;
        }
    }

    private string eyougameChannelStr = "eyougame";
    public string EyougameChannelStr
    {
        get
        {
            return eyougameChannelStr;
        }
    }

    private string eyougameEnChannelStr = "en_eyougame";
    public string EyougameEnChannelStr
    {
        get
        {
            return eyougameEnChannelStr;
        }
    }

    public bool hasNoSDKLogoutFunc()
    {
        // Compares the ChannelName property, which resolves through its getter, with
        // eyougameChannelStr and the literal "sytelix default". string.Equals is ordinal and
        // case-sensitive, so only an exact match returns true.
        if (ChannelName.Equals(eyougameChannelStr) || ChannelName.Equals("sytelix default"))
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// 允许游戏跳转到App Store 自己的应用下
    /// </summary>
    /// <returns></returns>
    public void Go2AppPageInAppStore(string goAppStoreURL)
    {
        HKDebug.Log("HKSDKUtils : Go2AppPageInAppStore. ", "g", "HKDEBUG");

        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            HKDebug.Log("HKSDKUtils : Go2AppPageInAppStore, platform is iOS.", "g", "HKDEBUG");

            // Reads the channelName field directly rather than the ChannelName property, so it
            // sees whatever the field last held: a value from the setter, or eyougameEnChannelStr
            // if the getter ran since. The store page opens only when that equals
            // appstoreChannelStr.
            if (string.Equals(HKSingletonMonoBehaviour<HKSDKUtils>.GetInstance().channelName, appstoreChannelStr))
            {
                HKiOSSdk.px_Go2AppStore(goAppStoreURL);
            }
            else
            {
                HKDebug.Log("It is iOS Platform, but channel Name is not appstore.", "g", "HKDEBUG");
            }
        }
        else
        {
            HKDebug.Log("HKSDKUtils : Go2AppPageInAppStore, iOS version in appstore can work fine.", "g", "HKDEBUG");
        }
    }

    /// <summary>
    /// 允许游戏获得磁盘容量 -- 移动平台
    /// </summary>
    /// <returns></returns>
    public long GetFreeStorageByByte()
    {
        HKDebug.Log("HKSDKUtils : GetFreeStorageByByte.", "g", "HKDEBUG");

        // -1 stays the result on non-mobile platforms and on Android agents other than
        // ASSETSERVER_COOL_CAT, so it marks that no native query ran in this method.
        long returnStorageValue = -1;

        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            HKDebug.Log("HKSDKUtils : GetFreeStorageByByte, platform is iOS.", "g", "HKDEBUG");

            returnStorageValue = HKiOSSdk.getFreeStorageSpace();
        }
        else if (Application.platform == RuntimePlatform.Android)
        {
            HKDebug.Log("HKSDKUtils : GetFreeStorageByByte, platform is android.", "g", "HKDEBUG");

            if(AssetServerConfig.CurAgent == AssetServerAgent.ASSETSERVER_COOL_CAT){
                returnStorageValue =HKSingletonMonoBehaviour<HKAndroidSDK>.GetInstance().GetFreeStorage();
            }
            else
            {
                HKDebug.Error("SDK不存在的方法被调用", "HKDEBUG");   
            }
        }
        else
        {
            HKDebug.Log("HKSDKUtils : GetFreeStorageByByte, Running on Android or iOS platform can work fine.", "g", "HKDEBUG");
        }

        return returnStorageValue;
    }

    private string iOSSpecificModelsStr;

    public string IOSSpecificModelsStr
    {
        get
        {
            if (string.IsNullOrEmpty(iOSSpecificModelsStr))
            {
                iOSSpecificModelsStr = string.Empty;
            }
            return iOSSpecificModelsStr;
        }
        set
        {
            iOSSpecificModelsStr = value;
        }
    }


    /// <summary> 
    /// 打开登录界面
    /// </summary>
    public void LoginSDK()
    {
        HKDebug.Log("HKSDKUtils : LoginSDK. ", "g", "HKDEBUG");

        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            HKDebug.Log("HKSDKUtils : LoginSDK, platform is iOS.", "g", "HKDEBUG");

            HKiOSSdk.LoginSDK();
        }
        else if (Application.platform == RuntimePlatform.Android)
        {
            HKDebug.Log("HKSDKUtils : LoginSDK, platform is android.", "g", "HKDEBUG");

            // Login is the one Android entry with a GALRINEX fallback. Every agent other than
            // COOL_CAT uses HKAndroidSDK_GALRINEX.
            if(AssetServerConfig.CurAgent == AssetServerAgent.ASSETSERVER_COOL_CAT){
                HKSingletonMonoBehaviour<HKAndroidSDK>.GetInstance().HJLogin();
            }
            else
            {
                HKSingletonMonoBehaviour<HKAndroidSDK_GALRINEX>.GetInstance().OnLogin();      
            }
        }
        else
        {
            // Outside mobile platforms the player also sees a tip through HKMsgTipsTools, not only
            // a log line; LogoutSDK, UserCenter and PaySDK do the same.
            HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("This function can use on mobile phone", false);
        
            HKDebug.Log("HKSDKUtils : LoginSDK, Running on Android or iOS platform can work fine.", "g", "HKDEBUG");
        }
    }

        public void LoginSuccessfulCallback(string userId)
        {
            HKDebug.Log("HKSDKUtils : LoginSDK. userId : " + userId, "g", "HKDEBUG");

            // sdkUserId is stored before the broadcast, so listeners handling SDKLoginSuccessful
            // can already read it from HKApplicationEvent. The event id is the enum value's
            // GetHashCode(), and the user id also travels as the event argument.
            HKApplicationEvent.sdkUserId = userId;

            //登陆成功 发消息 给 eventManager
            HKEventSystem.getInstance().broadcastEvent(EventTypeEnum.SDKLoginSuccessful.GetHashCode(), userId);
        }

        public void LoginFailedCallback(string backStr)
        {
            // Only logs backStr; no retry, UI change or event follows a failed login here.
            HKDebug.Log("HKSDKUtils : LoginFailedCallback. backStr : " + backStr, "g", "HKDEBUG");
        }

    /// <summary>
    /// 让用户登出的API，SDK会负责登出操作，使其返回初始状态 
    /// </summary>
    public void LogoutSDK()
    {
        HKDebug.Log("HKSDKUtils : LogoutSDK. ", "g", "HKDEBUG");


        // The relogin window opens before the platform call when the channel matches either
        // eyougame string. It therefore opens even when the native logout below only logs an error
        // or is skipped.
        if (ChannelName.Equals(eyougameChannelStr) || ChannelName.Equals(eyougameEnChannelStr))
        {
            HKApplicationEvent.ReloginWindow(true);
        }

        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            HKDebug.Log("HKSDKUtils : LogoutSDK, platform is iOS.", "g", "HKDEBUG");

            HKiOSSdk.LogoutSDK();
        }
        else if (Application.platform == RuntimePlatform.Android)
        {
            HKDebug.Log("HKSDKUtils : LogoutSDK, platform is android.", "g", "HKDEBUG");

            if(AssetServerConfig.CurAgent == AssetServerAgent.ASSETSERVER_COOL_CAT){
                HKSingletonMonoBehaviour<HKAndroidSDK>.GetInstance().HJLogout();
            }
            else
            {
                HKDebug.Error("SDK不存在的方法被调用", "HKDEBUG");               
            }
        }
        else
        {
            HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("This function can use on mobile phone", false);
        
            HKDebug.Log("HKSDKUtils : LogoutSDK, Running on Android or iOS platform can work fine.", "g", "HKDEBUG");
        }
    }

    //登出成功回调

    public void LogoutSuccessfulCallback(string backStr)
    {
        HKDebug.Log("HKSDKUtils : LogoutSuccessfulCallback. backStr : " + backStr, "g", "HKDEBUG");

        // A successful native logout opens the relogin window with the same true argument that
        // LogoutSDK and ChangeAccount use.
        HKApplicationEvent.ReloginWindow(true);
    }

    public void LogoutFailedCallback(string backStr)
    {
        HKDebug.Log("HKSDKUtils : LogoutFailedCallback. backStr : " + backStr, "g", "HKDEBUG");
    } 

    /// <summary>
    /// 打开平台用户中心
    /// </summary>
    /// <param name="gamerInfo"></param>
    public void UserCenter(string gamerInfo)
    {
        HKDebug.Log("HKSDKUtils : UserCenter. gamerInfo : " + gamerInfo, "g", "HKDEBUG");

        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            HKDebug.Log("HKSDKUtils : UserCenter, platform is iOS.", "g", "HKDEBUG");

            HKiOSSdk.UserCenter(gamerInfo);
        }
        else if (Application.platform == RuntimePlatform.Android)
        {
            HKDebug.Log("HKSDKUtils : UserCenter, platform is android.", "g", "HKDEBUG");

            // gamerInfo reaches only the iOS SDK, because HJUserCenter takes no argument.
            if(AssetServerConfig.CurAgent == AssetServerAgent.ASSETSERVER_COOL_CAT){
                HKSingletonMonoBehaviour<HKAndroidSDK>.GetInstance().HJUserCenter();
            }
            else
            {
                HKDebug.Error("SDK不存在的方法被调用", "HKDEBUG");               
            }
        }
        else
        {
            HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("This function can use on mobile phone", false);
        
            HKDebug.Log("HKSDKUtils : UserCenter, Running on Android or iOS platform can work fine.", "g", "HKDEBUG");
        }
    }

    /// <summary>
    /// 关闭平台用户中心 回调
    /// </summary>
    /// <param name="backStr"></param>
    public void closeWindowCallback(string backStr)
    {
        HKDebug.Log("HKSDKUtils : closeWindowCallback. backStr : " + backStr, "g", "HKDEBUG");
    }

    /// <summary>
    /// 切换账号, 切换账号之前，请先调用SDK的logout方法
    /// </summary>
    public void ChangeAccount()
    {
        HKDebug.Log("HKSDKUtils : ChangeAccount. ", "g", "HKDEBUG");

        // ReloginWindow(true) runs first and on every platform, before any native account switch
        // is attempted.
        HKApplicationEvent.ReloginWindow(true);

        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            HKDebug.Log("HKSDKUtils : ChangeAccount, platform is iOS.", "g", "HKDEBUG");

            HKiOSSdk.ChangeAccount();
        }
        else if (Application.platform == RuntimePlatform.Android)
        {
            HKDebug.Log("HKSDKUtils : ChangeAccount, platform is android.", "g", "HKDEBUG");

            // ChangeAccount names both agents: COOL_CAT goes to HKAndroidSDK.HJSwitchAccount,
            // GALRINEX goes to HKAndroidSDK_GALRINEX.SwitchAccount, and any other agent logs an
            // error.
            if(AssetServerConfig.CurAgent == AssetServerAgent.ASSETSERVER_COOL_CAT){
                HKSingletonMonoBehaviour<HKAndroidSDK>.GetInstance().HJSwitchAccount();
            }
            else if(AssetServerConfig.CurAgent == AssetServerAgent.ASSETSERVER_GALRINEX)
            {
                HKSingletonMonoBehaviour<HKAndroidSDK_GALRINEX>.GetInstance().SwitchAccount();
            }
            else
            {
                HKDebug.Error("SDK不存在的方法被调用", "HKDEBUG");               
            }
        }
        else
        {
            HKDebug.Log("HKSDKUtils : ChangeAccount, Running on Android or iOS platform can work fine.", "g", "HKDEBUG");
        }
    }


    /// <summary>
    /// 是否显示工具条，默认显示
    /// </summary>
    /// <param name="showFlag"></param>
    public void IsShowToolbarSDK(bool showFlag)
    {
        HKDebug.Log("HKSDKUtils : IsShowToolbarSDK. ", "g", "HKDEBUG");

        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            HKDebug.Log("HKSDKUtils : IsShowToolbarSDK, platform is iOS.", "g", "HKDEBUG");

            HKiOSSdk.IsShowToolbarSDK(showFlag);
        }
        else if (Application.platform == RuntimePlatform.Android)
        {
            // Android only logs here; showFlag is not forwarded to any Android SDK.
            HKDebug.Log("HKSDKUtils : IsShowToolbarSDK, platform is android.", "g", "HKDEBUG");
        }
        else
        {
            HKDebug.Log("HKSDKUtils : IsShowToolbarSDK, Running on Android or iOS platform can work fine.", "g", "HKDEBUG");
        }
    }

    public void ShowToolBarSDK()
    {
        HKDebug.Log("HKSDKUtils : ShowToolBarSDK()", "g", "HKDEBUG");

        // iOS shows the toolbar. Android fails both conditions and does nothing, not even log.
        // Every other platform only logs.
        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            HKDebug.Log("HKSDKUtils : showToolBarSDK, platform is iOS", "g", "HKDEBUG");

            HKiOSSdk.ShowToolBarSDK();
        }
        else if (Application.platform != RuntimePlatform.Android)
        {
            HKDebug.Log("HKSDKUtils : ShowToolBarSDK, Running on Android or iOS platform can work fine.", "g", "HKDEBUG");
        }
    }

    /// <summary>
    /// 支付
    /// </summary>
    /// <param name="gamePayInfo"></param>
    public void PaySDK(string gamePayInfo)
    {
        HKDebug.Log("HKSDKUtils : PaySDK. ", "g", "HKDEBUG");

        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            HKDebug.Log("HKSDKUtils : PaySDK, platform is iOS.", "g", "HKDEBUG");
        
            // On iOS a waiting window opens before the native payment starts.
            // PaySuccessfulCallback, payFailedCallback and PayCancelCallback each close it. The
            // Android branches do not open it.
            HKSingletonMonoBehaviour<HKWaittingWindowTools>.GetInstance().openWaittingWindow("Connecting.....");
        
            HKiOSSdk.PaySDK(gamePayInfo);
        }
        else if (Application.platform == RuntimePlatform.Android)
        {
            HKDebug.Log("HKSDKUtils : PaySDK, platform is android.", "g", "HKDEBUG");
        
            if(AssetServerConfig.CurAgent == AssetServerAgent.ASSETSERVER_COOL_CAT){
                HKSingletonMonoBehaviour<HKAndroidSDK>.GetInstance().HJPay(gamePayInfo);
            }
            else
            {
                // On agents other than COOL_CAT, isGooglePay chooses between the two
                // HKAndroidSDK_GALRINEX payment entry points.
                if (AssetServerConfig.isGooglePay)
                {
                    HKSingletonMonoBehaviour<HKAndroidSDK_GALRINEX>.GetInstance().OnGooglePay(gamePayInfo);
                }
                else{
                    HKSingletonMonoBehaviour<HKAndroidSDK_GALRINEX>.GetInstance().OnMorePay(gamePayInfo);
                }
            }
        }
        else
        {
            HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("This function can use on mobile phone", false);
        
            HKDebug.Log("HKSDKUtils : PaySDK, Running on Android or iOS platform can work fine.", "g", "HKDEBUG");
        }
    }


    /// <summary>
    /// 支付返回
    /// </summary>
    /// <param name="backStr"></param>
    public void PaySuccessfulCallback(string backStr)
    {
        HKDebug.Log("HKSDKUtils : PaySuccessfulCallback, in game.", "g", "HKDEBUG");

        // Closes the waiting window whatever the outcome text; backStr is received but not parsed.
        HKSingletonMonoBehaviour<HKWaittingWindowTools>.GetInstance().closeWaittingWindow();

    }

    /// <summary>
    /// 支付失败
    /// </summary>
    /// <param name="backStr"></param>
    public void payFailedCallback(string backStr)
    {
        HKDebug.Log("HKSDKUtils : payFailedCallback, in game.", "g", "HKDEBUG");

        // A failed payment ends the same way as a successful one on the Unity side: the waiting
        // window closes and nothing else changes here.
        HKSingletonMonoBehaviour<HKWaittingWindowTools>.GetInstance().closeWaittingWindow();
    }

    public void PayCancelCallback(string backStr)
    {
        HKDebug.Log("HKSDKUtils : payCancelCallback, in game.", "g", "HKDEBUG");

        // Cancel behaves like failure here, closing the waiting window with no further state
        // change.
        HKSingletonMonoBehaviour<HKWaittingWindowTools>.GetInstance().closeWaittingWindow();
    }

    /// <summary>
    /// 获取channel name
    /// </summary>
    /// <returns></returns>
    public string GetChanneNameSDK()
    {
        HKDebug.Log("HKSDKUtils : GetChanneNameSDK. ", "g", "HKDEBUG");

        // Only iOS fills the result, from HKiOSSdk.HjChannelNameStr; Android and other platforms
        // return string.Empty.
        string channelStr = string.Empty;

        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            HKDebug.Log("HKSDKUtils : GetChanneNameSDK, platform is iOS", "g", "HKDEBUG");

            channelStr = HKiOSSdk.HjChannelNameStr;
        }
        else if (Application.platform == RuntimePlatform.Android)
        {
            HKDebug.Log("HKSDKUtils : GetChanneNameSDK, platform is android", "g", "HKDEBUG");
        }
        else
        {
            HKDebug.Log("HKSDKUtils : GetChanneNameSDK, Running on Android or iOS platform can work fine.", "g", "HKDEBUG");
        }
        return channelStr;
    }

    #endregion


    /// <summary>
    /// 角色信息上报
    /// </summary>
    /// <param name="roleId">Role identifier.</param>
    /// <param name="roleName">Role name.</param>
    /// <param name="roleLevel">Role level.</param>
    /// <param name="serverId">Server identifier.</param>
    /// <param name="serverName">Server name.</param>
    /// <param name="createTime">Create time.</param>
    /// <param name="levelChangeTime">Level change time.</param>
    public void SubmitExtendData(string roleId, string roleName, string roleLevel,
                                         string serverId, string serverName, System.Int64 createTime, System.Int64 levelChangeTime, string ext)
    {

        // Log lines use the name ReportGameInfoSDK. iOS only logs, so role data is forwarded only
        // on Android with ASSETSERVER_COOL_CAT, where all eight values pass through unchanged,
        // createTime and levelChangeTime as 64-bit integers.
        HKDebug.Log("HKSDKUtils : ReportGameInfoSDK", "g", "HKDEBUG");

        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            HKDebug.Log("HKSDKUtils : ReportGameInfoSDK, platform is iOS", "g", "HKDEBUG");
        }
        else if (Application.platform == RuntimePlatform.Android)
        {
            HKDebug.Log("HKSDKUtils : ReportGameInfoSDK, platform is android", "g", "HKDEBUG");

            if(AssetServerConfig.CurAgent == AssetServerAgent.ASSETSERVER_COOL_CAT){
                HKSingletonMonoBehaviour<HKAndroidSDK>.GetInstance().HJSubmitExtendData(roleId, roleName, roleLevel, serverId, 
                                                                                                serverName, createTime, levelChangeTime, ext);
            }
            else
            {
                HKDebug.Error("SDK不存在的方法被调用", "HKDEBUG");               
            }
        }
        else
        {
            HKDebug.Log("HKSDKUtils : ReportGameInfoSDK, Running on Android or iOS platform can work fine.", "g", "HKDEBUG");
        }
    }
    

    /// <summary>
    /// 游戏调用退出控制时。
    /// </summary>
    public void ExitGameSDK()
    {
        HKDebug.Log("HKSDKUtils : ExitGameSDK", "g", "HKDEBUG");

        // There is no iOS exit call; only the Android COOL_CAT path forwards the exit request.
        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            HKDebug.Log("HKSDKUtils : ExitGameSDK, platform is iOS", "g", "HKDEBUG");
        }
        else if (Application.platform == RuntimePlatform.Android)
        {
            HKDebug.Log("HKSDKUtils : ExitGameSDK, platform is android", "g", "HKDEBUG");

            if(AssetServerConfig.CurAgent == AssetServerAgent.ASSETSERVER_COOL_CAT){
                HKSingletonMonoBehaviour<HKAndroidSDK>.GetInstance().HJExitGame();
            }
            else
            {
                HKDebug.Error("SDK不存在的方法被调用", "HKDEBUG");               
            }
        }
        else
        {
            HKDebug.Log("HKSDKUtils : ExitGameSDK, Running on Android or iOS platform can work fine.", "g", "HKDEBUG");
        }
    }

    /// <summary>
    /// Holds the activity id from the last FiveStartsActivity call. It starts at -1, is static, and
    /// is not written to PlayerPrefs, so it resets each run; CheckToSendFiveStartsActivityToServer
    /// sends whatever value it holds at that moment.
    /// </summary>
    private static int SDK_FBActivityID = -1;

    public void ShowFBActivity()
    {
        HKDebug.Log("HKSDKUtils ： ShowFBActivity", "g", "HKDEBUG");

        // The Facebook button highlight is cleared before the activity opens, on every platform,
        // including non-mobile ones.
        SetFBBtnState(false);

        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            HKDebug.Log("HKSDKUtils : ShowFBActivity， platfrom is iOS", "g", "HKDEBUG");

            HKiOSSdk.ShowFBActivity();
        }
        else if (Application.platform == RuntimePlatform.Android)
        {
            HKDebug.Log("HKSDKUtils : ShowFBActivity, platform is android", "g", "HKDEBUG");

            // On Android this always goes to HKAndroidSDK_GALRINEX, whatever the current agent is.
            HKSingletonMonoBehaviour<HKAndroidSDK_GALRINEX>.GetInstance().OpenFBGiftActivity();
        }
        else
        {
            HKDebug.Log("HKSDKUtils : ShowFBActivity, Running on Android or iOS platform can work fine.", "g", "HKDEBUG");
        }
    }

    public void CheckFBActivityCount(string userInfo)
    {
        HKDebug.Log("HKSDKUtils : CheckFBActivityCount", "g", "HKDEBUG");

        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            HKDebug.Log("HKSDKUtils : CheckFBActivityCount, platform is iOS", "g", "HKDEBUG");

            // On iOS userInfo is handed to the SDK, and the button states are not set here.
            HKiOSSdk.CheckFBActivityCount(userInfo);
        }
        else if (Application.platform == RuntimePlatform.Android)
        {
            // On Android the button states come from static flags on HKAndroidSDK_GALRINEX, not from
            // userInfo, which is used only on iOS.
            HKSingletonMonoBehaviour<HKSDKUtils>.GetInstance().ShowFBBtnInGame(HKAndroidSDK_GALRINEX.IsShowFbBtn);
            HKSingletonMonoBehaviour<HKSDKUtils>.GetInstance().ShowHaopingBtnInGame(HKAndroidSDK_GALRINEX.IsShowFiveStarBtn);
            // SetFBBtnState both stores the effect flag and calls HKCityMainManager.CheckFaceBook.
            // It runs after the two visibility updates.
            HKSingletonMonoBehaviour<HKSDKUtils>.GetInstance().SetFBBtnState(HKAndroidSDK_GALRINEX.IsShowFbEffect);
        }
        else
        {
            HKDebug.Log("HKSDKUtils : CheckFBActivity, Running on Android or iOS platform can work fine.", "g", "HKDEBUG");
        }
    }

    public void FiveStartsActivity(int fbActivityID)
    {
        HKDebug.Log("HKSDKUtils : FiveStarsActivity   --->  " + fbActivityID, "g", "HKDEBUG");

        // The id and the timestamp are both recorded before the store page is opened, so the
        // foreground check after the player returns can find them.
        SDK_FBActivityID = fbActivityID;

        // Saved with second precision in the same format that
        // CheckToSendFiveStartsActivityToServer formats the current time in and parses back with
        // Convert.ToDateTime.
        string firstTime = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

        // The key includes the role id, so each role on the device keeps its own pending
        // timestamp, and a later call overwrites the earlier time for that role.
        PlayerPrefs.SetString(getFiveStartsActivityKeyAddRoleID(), firstTime);

        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            HKDebug.Log("HKSDKUtils : FiveStarsActivity, platform is iOS", "g", "HKDEBUG");

            HKiOSSdk.FiveStartsActivity();
        }
        else if (Application.platform == RuntimePlatform.Android)
        {
            HKDebug.Log("HKSDKUtils : FiveStartsActivity, platform is android", "g", "HKDEBUG");

            // On Android the store page is opened through HKAndroidSDK_GALRINEX whatever the
            // current agent is.
            HKSingletonMonoBehaviour<HKAndroidSDK_GALRINEX>.GetInstance().GoGooglePlay();
        }
        else
        {
            HKDebug.Log("HKSDKUtils : FiveStartsActivity, Running on Android or iOS platform can work fine.", "g", "HKDEBUG");
        }
    }

    private string getFiveStartsActivityKeyAddRoleID()
    {
        // Hero is dereferenced without a null check, so a hero must exist when any five-star
        // method runs. Example: LocalId "1234" gives the key "FiveStartsActivity1234", while a
        // null or empty id gives just "FiveStartsActivity", shared by every role without an id.
        string roleID = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.LocalId;
        if (string.IsNullOrEmpty(roleID))
        {
            roleID = string.Empty;   
        }

        string FiveStartsActivityKeyAddRoleID = FiveStartsActivityKey + roleID;

        HKDebug.Log("FiveStartsActivityKeyAddRoleID : " + FiveStartsActivityKeyAddRoleID, "g", "HKDEBUG");

        return FiveStartsActivityKeyAddRoleID;

    }

    public static string FiveStartsActivityKey = "FiveStartsActivity";
    public void CheckToSendFiveStartsActivityToServer()
    {
        HKDebug.Log("CheckToSendFiveStartsActivityToServer ..", "g", "HKDEBUG");

        // Each call to getFiveStartsActivityKeyAddRoleID rebuilds and logs the key. All calls in
        // this method read the same hero, so they yield the same key.
        if (PlayerPrefs.HasKey(getFiveStartsActivityKeyAddRoleID()))
        {
            string firstTime = PlayerPrefs.GetString(getFiveStartsActivityKeyAddRoleID());

            // Now is formatted the same way as the stored time and parsed back. Both sides
            // therefore have whole-second precision, and the difference is a whole number of
            // seconds.
            string secondTime = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

            System.DateTime t1 = System.Convert.ToDateTime(firstTime);
            System.DateTime t2 = System.Convert.ToDateTime(secondTime);
            
            System.TimeSpan span = t2.Subtract(t1);
            double value = span.TotalSeconds;

            HKDebug.Log("firstTime : " + firstTime + " , secondTime : " + secondTime, "g", "HKDEBUG");
            HKDebug.Log("dertTime : " + value, "g", "HKDEBUG");

            // Example: a stored time 20 seconds before now gives value 20, so progress 1 is
            // requested for SDK_FBActivityID and the key stays in PlayerPrefs. A gap of 9 seconds
            // deletes the key instead, so later foreground checks find nothing for this role.
            if (value >= 15)
            {
                HKDebug.Log("五星好评活动 大于15s  id : " + SDK_FBActivityID, "g", "HKDEBUG");

                HKRequestManager.getInstance().ReqActivityProgressUpdate(SDK_FBActivityID, 1);
            }
            else
            {
                HKDebug.Log("五星好评活动 小于15s", "g", "HKDEBUG");

                PlayerPrefs.DeleteKey(getFiveStartsActivityKeyAddRoleID());
            }  
        }
        else
        {
            HKDebug.Log("不存在 FiveStartsActivityKey : " + getFiveStartsActivityKeyAddRoleID(), "g", "HKDEBUG");
        }  
        
    }

    public void FBActivityCountsCheckCallback()
    {
        // Only calls ShowToolBarSDK, which has an effect on iOS alone.
        ShowToolBarSDK();
    }

    //adjust analysis
    public void PayAnalyse(string payInfo)
    {
        HKDebug.Log("HKSDKUtils : PayAnalyse", "g", "HKDEBUG");

        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            HKDebug.Log("HKSDKUtils : PayAnalyse, platform is iOS", "g", "HKDEBUG");

            // Payment analytics is forwarded only on iOS; Android and other platforms only log.
            HKiOSSdk.PayAnalyse(payInfo);
        }
        else if (Application.platform == RuntimePlatform.Android)
        {
            HKDebug.Log("HKSDKUtils : PayAnalyse, platform is android.", "g", "HKDEBUG");
        }
        else
        {
            HKDebug.Log("HKSDKUtils : PayAnalyse, Running on Android or iOS platfrom can work fine.", "g", "HKDEBUG");
        }
    }

    private bool fbBtnHighLight;

    public bool FBBtnHighLight
    {
        get
        {
            return fbBtnHighLight;
        }
        set
        {
            fbBtnHighLight = value;
        }
    }

    public void SetFBBtnState(bool fbStates)
    {
        HKDebug.Log("SetFBBtnState ", "g", "HKDEBUG");

        // The flag is stored before CheckFaceBook runs, so the refresh comes after FBBtnHighLight
        // already holds the new value.
        FBBtnHighLight = fbStates;

        HKSingletonMonoBehaviour<HKCityMainManager>.GetInstance().CheckFaceBook();
    }

    public void ShowFBBtnInGame(bool showFlag)
    {
        // At hero level 5 or above, showFlag decides; below 5 the Facebook entry is hidden
        // regardless. Example: level 4 with showFlag true calls SetFaceBookActive(false).
        if (HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.level >= 5)
        {
            HKSingletonMonoBehaviour<HKActivityDataManager>.GetInstance().SetFaceBookActive(showFlag);
        }
        else
        {
            HKSingletonMonoBehaviour<HKActivityDataManager>.GetInstance().SetFaceBookActive(false);
        }
    }

    public void ShowHaopingBtnInGame(bool showFlag)
    {
        // Unlike ShowFBBtnInGame there is no level gate; showFlag is applied at any hero level.
        HKSingletonMonoBehaviour<HKActivityDataManager>.GetInstance().SetHaoPingActive(showFlag);
    }

    public void IAPVerifyToServerFunc(string iapVerifyInfo)
    {
        HKDebug.Log("IAPVerifyToServerFunc ..  iapVerifyInfo : " + iapVerifyInfo, "g", "HKDEBUG");

        // The verify info goes to AddNewContentToFile before CheckIAPToSendServer runs, so the new
        // entry is handed over before the send check starts.
        HKSingletonMonoBehaviour<HKPayHelper>.GetInstance().AddNewContentToFile(iapVerifyInfo);

        HKSingletonMonoBehaviour<HKPayHelper>.GetInstance().CheckIAPToSendServer();
    }


    public string CreateOrderIDByClient()
    {
        string orderIDStr = string.Empty;

        orderIDStr += string.Empty;

        // The prefix is the game server id followed directly by the hero's LocalId, with no
        // separator between them.
        orderIDStr += HKApplicationEvent.GameServerId_from_Server;

        orderIDStr += HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.LocalId;

        orderIDStr += string.Empty;

        // Prefixes longer than 12 characters are cut to their first 11, and prefixes of 12 or
        // fewer are kept whole. Example: server id "1001" plus LocalId "123456789" is 13
        // characters, cut to "10011234567".
        if (orderIDStr.Length > 12)
        {
            orderIDStr = orderIDStr.Substring(0,11);
        }

        // A 17-digit local timestamp down to milliseconds follows, so the id is the prefix (at
        // most 12 characters) plus 17 digits, 29 characters at most. Two calls in the same
        // millisecond for the same role give the same id.
        orderIDStr += System.DateTime.Now.ToString("yyyyMMddHHmmssfff");

        return orderIDStr;
    }
}
