public class HKTaskDefine
{
    /// <summary>
    /// 100 and 101 are separated from 201, so these values cannot be treated as a contiguous range.
    /// </summary>
    public enum KeyEnum
    {
        KillKey = 100,
        CollectKey = 101,   //开启副本，战场；收集任务物品
        PickUpCollectKey = 201
    }

    /// <summary>
    /// Values are explicit and skip 10 and 17. Add new targets with new numbers and keep the
    /// existing ones.
    /// </summary>
    public enum HKTargetType
    {
        KillMonster = 1, //击杀
        CollectThing = 2, //收集
        ReachArea = 3, //到达
        FindNpc = 4, //七天乐 没用
        UpgradeLevel = 5, //扩展达成条件 升级 没用
        PassFuBen = 6, //扩展达成条件 通关副本 没用
        EquipInlay = 7, //装备镶嵌
        UseJiGuan = 8, //使用机关
        PlayerDead = 9, //角色死亡
        PutOnEquip = 11, //穿装备
        MercenChuZhan = 12, //佣兵
        EquipIntensify = 13, //装备强化
        ShiLian = 14, //试练
        SpellInlay = 15, //符文镶嵌
        XueChi = 16, //学习技能
        ShapeShift = 18, //解锁魂兵
        MiShi = 19, //密室
        PVP = 20, //领土争夺
        MercenRecruit = 21, //佣兵招募
        MercenRecruit_Diamond = 22, //佣兵钻石招募
        StarGather_Chapter = 23, //主线章节  1章2章3章
        SpellLevel_Num = 24, //符文融合 数量
        EquipInstensify = 25,   //装备强化 数量
        DungeonAttack_Num = 26,//副本挑战
        Pvp_Num = 27,//竞技
        Arena_Num = 28,//擂台
        Pass_Chapter = 29,          // 通关某章
        EquipInlay_Body = 30,       // 为身体装备镶嵌
        Shapde_Grow = 31,           // 魂兵成长

        // 老人引导
        TalkingWithSomething = 32,  //引导npc使用
        EquipLight_Instensify = 33,  //装备光耀强化
        EquipLight_inlay = 34,       //装备光曜强化
        SelectTruned = 35,            //选择魂兵

    }

    /// <summary>
    /// CanAccept is 0, so it is what a default HKTaskState holds.
    /// </summary>
    public enum HKTaskState
    {
        None = -1,     //没有任务状态
        CanAccept = 0, //可接取
        UNFINISHED = 1, //未完成
        NoSubmit = 2,   //可提交
        FINISHED = 3,//已完成
        EXPIRED = 4, //已过期
    }

    public enum HKTaskType
    {
        Newbie = 0,//新手
        MainLine = 1,//主线
        Branch = 2,//支线
        Everyday = 3,//日常
        Conceal = 4,//隐秘
        Movement = 5,//活动
    }

    /// <summary>
    /// Null is the first member and therefore 0, the default value.
    /// </summary>
    public enum HKArrowAnchor
    {
        Null,
        LeftCenter,
        RightCenter,
        TopCenter,
        TopLeft,
        TopRight,
        BottomCenter,
        BottomLeft,
        BottomRight
    }
}
