/// <summary>
/// 全局状态与常量.
/// </summary>
public class HKApplicationDefine
{
    /// <summary>寻路到NPC的来源 (the second entry of event 1093's int[]).</summary>
    public enum NavToNpcType
    {
        /// <summary>
        /// Explicit values keep each source's number fixed even if members are reordered.
        /// </summary>
        Run = 0,
        Task = 1,
        Task_Daily = 2,
        ItemFrom = 3,
        LiveNess = 4,
        MoreStrong = 5,
        FindNpc = 6,
        Nav = 7,
    }

    /// <summary>系统事件id.</summary>
    public enum HKSystemEvent
    {
        BattleLoaded = 1212,
        HeiAnMuTaoModelUpdate = 1213,
        ItemDataChange = 1214,
    }

    /// <summary>自动穿装备的状态.</summary>
    public class AutoPutOnEquip
    {
        public bool isAutoPutOnIng;
        public int beforePower;
    }

    /// <summary>
    /// One shared instance holds the auto-equip state for the whole application.
    /// </summary>
    public static AutoPutOnEquip autoPutOnEquip = new AutoPutOnEquip();
    /// <summary>
    /// Defaults to Run, the value 0.
    /// </summary>
    public static NavToNpcType m_navToNpcType = NavToNpcType.Run;

    public static int CurrentChapterId;
    public static int LastTimeChapterId;
    public static int LastTimeDifficulty;
    public static bool OpenWorldMapByButton;
    public static int EnterMainCityNum;
    /// <summary>
    /// Derived from the entry counter, so it is true whenever the count is positive.
    /// </summary>
    public static bool HasEnteredMainCity { get { return EnterMainCityNum > 0; } }
    public static bool FirstLoadOver;
    /// <summary>新手引导开关.</summary>
    public static bool GuideFlag = true;
    public static bool UpgradeLevelInBattle;
    public static bool UpgradeLevelInTask;

    /// <summary>坐骑物体的tag.</summary>
    public static string MountTag = "Mount";

    // 打开功能窗口的NPC (npc table ids)
    public static int OpenRiftWinForNPCId = 20;
    /// <summary>
    /// These ids are static fields, not constants, so they can be changed at run time.
    /// </summary>
    public static int OpenWorldBossForNpcId = 21;
    public static int OpenXianshitehuiForNpcId = 22;
}
