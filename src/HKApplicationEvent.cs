using UnityEngine;

/// <summary>
/// 应用状态: server ids, scene checks, relogin.
/// </summary>
public class HKApplicationEvent
{
    /// <summary>圣光沐浴活动是否开启.</summary>
    public static bool bathHolyLightActivity;
    /// <summary>登录时选择的服务器id.</summary>
    public static int GameServerId;
    /// <summary>服务器下发的服务器id (used in order ids).</summary>
    public static int GameServerId_from_Server;
    public static string sdkUserId;

    public static HKLocalVersion GetLocalVersionFile()
    {
        return Resources.Load<HKLocalVersion>("DataBaseTables/HKLocalVersion");
    }

    private static string SceneName()
    {
        return HKToolsUtil.GetCurrentSceneNameByRuntime();
    }

    public static bool InCity()
    {
        return SceneName() == "HKScene_MainCity";
    }

    /// <summary>单人关卡 (the HKInstance scenes).</summary>
    public static bool IsInSignleInstance()
    {
        string name = SceneName();
        return name != null && name.Contains("HKInstance");
    }

    /// <summary>世界boss (泰坦远征).</summary>
    public static bool IsInWorldBossScene()
    {
        return SceneName() == "HKScene_WorldBoss02";
    }

    /// <summary>公会boss.</summary>
    public static bool IsInGuildBossScene()
    {
        return SceneName() == "HKScene_WorldBoss01";
    }

    /// <summary>1V1 竞技场.</summary>
    public static bool IsInPvpScene()
    {
        return SceneName() == "HKScene_1V1Test";
    }

    /// <summary>多人PVE: world boss and guild boss.</summary>
    public static bool IsInMultiPVEScene()
    {
        return IsInWorldBossScene() || IsInGuildBossScene();
    }

    /// <summary>回到登录界面; closeNet also drops the game server connection.</summary>
    public static void ReloginWindow(bool closeNet)
    {
        if (closeNet)
        {
            HKSingletonMonoBehaviour<HKSampleHeartSendManager>.GetInstance().StopSendHeart();
            HKSingletonMonoBehaviour<HKHeartPackageSendToServer>.GetInstance().stop();
            HKNetManager.GetInstance().Close();
        }
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().closeAllWindow();
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.Login);
    }

    /// <summary>重新选择角色: asks for the role list, whose reply opens role selection.</summary>
    public static void ReSelectedHero()
    {
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().closeAllWindow();
        HKRequestManager.getInstance().reqRoleList();
    }
}
