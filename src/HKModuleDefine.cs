using UnityEngine;

/// <summary>
/// 模块定义
/// </summary>
public class HKModuleDefine
{
    // moduleType 前30为功能模块
    public enum moduleType
    {
        /// <summary>
        /// Members without an explicit value take the previous value plus one, so inserting or
        /// removing one shifts every later member in that run. From Bag = 1, Mount comes out at 24,
        /// which stays under the "first 30 are feature modules" bound. MoRiZhengFa = 100 starts a
        /// new run that ends with Welfare at 114, and AutoEquip is set explicitly to 115 to
        /// continue it. Rune = 200 runs to Achieve at 206; worldMap = 207 then gives sceneName 208
        /// and cityHeadIco 209. InstacenHard_Open and AutoFight are fixed at 210 and 211, so they
        /// do not collide with that run. The values are also numeric identifiers, so they may be
        /// stored or exchanged as numbers; changing an existing value, not just a name, breaks that
        /// mapping. Before giving a new member an explicit number, check that the number is not
        /// already produced by an implicit run.
        /// </summary>
        None = 0,
        /// <summary>
        /// 背包系统
        /// </summary>
        Bag = 1,
        /// <summary>
        /// 队伍界面
        /// </summary>
        Skill,
        /// <summary>
        /// 技能界面
        /// </summary>
        ShuangSheng,
        /// <summary>
        /// 佣兵
        /// </summary>
        Mercen,
        /// <summary>
        /// 血脉界面
        /// </summary>
        JiTan,
        /// <summary>
        /// 勇者名录
        /// </summary>
        Group,
        /// <summary>
        /// 摸底战
        /// </summary>
        TanXian,
        /// <summary>
        /// 竞技场界面
        /// </summary>
        JingJiChang,
        /// <summary>
        /// 地牢界面
        /// </summary>
        Dungeon,
        /// <summary>
        /// 商城界面
        /// </summary>
        Mall,
        /// <summary>
        /// 活动
        /// </summary>
        Active,
        /// <summary>
        /// 排行榜
        /// </summary>
        RankingList,
        /// <summary>
        /// 签到
        /// </summary>
        Signin,
        /// <summary>
        /// 爵位
        /// </summary>
        Peerage,
        /// <summary>
        /// 称号
        /// </summary>
        Title,
        /// <summary>
        /// 好友
        /// </summary>
        FriendsLists,
        /// <summary>
        /// 聊天
        /// </summary>
        Chat,
        /// <summary>
        /// 指引目标
        /// </summary>
        LockTarget,
        /// <summary>
        /// 串联文件
        /// </summary>
        LinkMain,
        /// <summary>
        /// 变强途径
        /// </summary>
        MoreStrong,
        /// <summary>
        /// 活跃度
        /// </summary>
        LiveNess,
        /// <summary>
        /// 任务目标跳转
        /// </summary>
        TaskTarget,
        /// <summary>
        /// 限时优惠界面
        /// </summary>
        Xianshitehui,
        /// <summary>
        /// 坐骑
        /// </summary>
        Mount,

        #region 模式专用 脱离自动引导
        /// <summary>
        /// (封印释放)模式插口
        /// </summary>
        MoRiZhengFa = 100,

        /// <summary>
        /// 试炼玩法
        /// </summary>
        ShiLian,
        /// <summary>
        /// 秘境挑战
        /// </summary>
        MiShi,
        /// <summary>
        /// 世界BOss
        /// </summary>
        WorldBoss,
        /// <summary>
        /// 决斗场
        /// </summary>
        Pvp1V1,
        /// <summary>
        /// 巅峰之巅
        /// </summary>
        Ladder,
        /// <summary>
        /// 听风阁
        /// </summary>
        Growup,
        /// <summary>
        /// 插孔宝石铸造面板
        /// </summary>
        Inlay,
        /// <summary>
        /// 勇者升级转化与符文强化面板
        /// </summary>
        GemMake,
        /// <summary>
        /// 佣兵进阶
        /// </summary>
        MercenJinjie,
        /// <summary>
        /// 佣兵吞噬
        /// </summary>
        MercenTunshi,
        /// <summary>
        /// 狂欢庆典
        /// </summary>
        Carnival,
        /// <summary>
        /// VIP 返利
        /// </summary>
        Rebate,
        /// <summary>
        /// 充值坐标
        /// </summary>
        Recharge,
        /// <summary>
        /// 福利
        /// </summary>
        Welfare,
        /// <summary>
        /// 符文
        /// </summary>
        Rune = 200,
        /// <summary>
        /// 大明宝来泳
        /// </summary>
        JingJiShop,

        /// <summary>
        /// 任务商店
        /// </summary>
        Task_daily,
        /// <summary>
        /// 勇者寻踪
        /// </summary>
        HuntKill,
        /// <summary>
        /// 擂台
        /// </summary>
        LeiTai,
        /// <summary>
        /// 拍卖
        /// </summary>
        PaiMai,
        /// <summary>
        /// 成就
        /// </summary>
        Achieve,
        /// <summary>
        /// 装备熔炼分解
        /// </summary>
        EquipSmelting = 300,
        /// <summary>
        /// 套装装备激活
        /// </summary>
        EquipSuit = 301,

        /// <summary>
        /// 世界地图
        /// </summary>
        worldMap = 207,
        /// <summary>
        /// 悬浮显示所在场景
        /// </summary>
        sceneName,
        /// <summary>
        /// 城镇主界面头像
        /// </summary>
        cityHeadIco,
        /// <summary>
        /// 自动战斗
        /// </summary>
        AutoFight = 211,
        /// <summary>
        /// 副本模式的更高难度开启
        /// </summary>
        InstacenHard_Open = 210,
        /// <summary>
        /// 装备
        /// </summary>
        AutoEquip = 115,
        /// <summary>
        /// 出售
        /// </summary>
        EquipSale = 116,
        /// <summary>
        /// 佩戴
        /// </summary>
        EquipDress = 117,
        /// <summary>
        /// 附魔
        /// </summary>
        EquipMagic = 118,
        /// <summary>
        /// 主动技能升级
        /// </summary>
        ZhuDongSkillUpgrade = 119,
        /// <summary>
        /// 被动技能升级
        /// </summary>
        BeiDongSkillUpgrade = 120,
        /// <summary>
        /// 变身星级升级
        /// </summary>
        BianShenStarUpgrade = 121,
        /// <summary>
        /// 变身技能升级
        /// </summary>
        BianShenSkillUpgrade = 122,
        /// <summary>
        /// 佣兵技能升级
        /// </summary>
        MercenSkillUpgrade = 123,
        /// <summary>
        /// 普通招募
        /// </summary>
        NormalZhaoMu = 124,
        /// <summary>
        /// 神将招募
        /// </summary>
        GodZhaoMu = 125,
        /// <summary>
        /// 神将招募10次
        /// </summary>
        GodZhaoMu_10 = 126,
        /// <summary>
        /// 条斗场积分
        /// </summary>
        PVP_Duel = 127,
        /// <summary>
        /// 限时商店
        /// </summary>
        LimitTimeShop = 128,
        /// <summary>
        /// 资源包下载
        /// </summary>
        DownloadResource = 400,
        /// <summary>
        /// 关注
        /// </summary>
        FaceBook = 129,
        /// <summary>
        /// 旅会管理
        /// </summary>
        GuildManage = 130,
        /// <summary>
        /// 同住殿堂
        /// </summary>
        GuildAltar = 131,
        /// <summary>
        /// 旅会BOSS
        /// </summary>
        GuildBoss = 132,
        /// <summary>
        /// 条会战斗
        /// </summary>
        GuildWar = 133,
        /// <summary>
        /// 内购商城
        /// </summary>
        InnerAd = 134,
        /// <summary>
        /// 定制勇者
        /// </summary>
        GuildMercenHunDonation = 135,
        /// <summary>
        /// 时空裂缝
        /// </summary>
        Rift = 136,
        /// <summary>
        /// 佣兵结晶
        /// </summary>
        MercenResonance = 137,
        #endregion

    }
}
