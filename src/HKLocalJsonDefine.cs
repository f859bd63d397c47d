/// <summary>
/// Gathers the lookup strings for the program's data tables and asset locations as compile-time
/// string constants, grouped by game feature. Most values are "DataBaseTables/" paths with no file
/// extension, a few sit under "HKAsset/", and the final group holds bare file names ending in
/// ".json". The class has no methods or state, so other code can only read these names. C# copies
/// const values into each place that uses them at compile time, so a changed value takes effect
/// only after the referencing code is rebuilt.
/// </summary>
public class HKLocalJsonDefine
{
    /// <summary>
    /// Like most entries, the value is a folder-relative path with no file extension; only the
    /// segment after "DataBaseTables/" names the table, so a renamed table file changes just that
    /// segment.
    /// </summary>
    public const string DATA_PATH_LocalVersion = "DataBaseTables/HKLocalVersion"; //本地配置表的版本

    public const string DATA_PATH_RUNTIMESCENEINFO = "DataBaseTables/HKSceneRunTimeInfos"; //功能场景信息

    /// <summary>
    /// Both spell tables use the JSONDATE_ prefix while most neighbours use JSONDATA_; a reference
    /// must spell the identifier exactly as declared, since a one-letter difference names a
    /// separate constant.
    /// </summary>
    public const string JSONDATE_PATH_SPELL_PASSIVE = "DataBaseTables/skill_passive"; //被动技能表路径

    public const string JSONDATE_PATH_SPELL_RUNE = "DataBaseTables/skill_rune"; //符文技能表路径

    /// <summary>
    /// monster_model is separate from the shilian_monster_up, shilian_monster_random and
    /// room_monster_up tables declared below; each monster table has its own constant, and none is
    /// built from another.
    /// </summary>
    public const string JSONDATA_PATH_MONSTER = "DataBaseTables/monster_model"; //怪物表路径

    public const string JSONDATA_PATH_MERCENDHALO = "DataBaseTables/mercen_halo"; //佣兵光环表路径

    /// <summary>
    /// This and the halo, model, upgrade, skill and resonance tables all start with mercen_, yet
    /// each is its own full path, so none can be derived from another.
    /// </summary>
    public const string JSONDATA_PATH_MERCENSTARUPGRADE = "DataBaseTables/mercen_star_upgrade"; //佣兵星级升级表路径
    //*********************************************************主城场景
    public const string JSONDATA_PATH_DUNGEONMODEL = "DataBaseTables/dungeon_model"; //地牢模型表路径
    public const string JSONDATA_PATH_DUNGEONLABEL = "DataBaseTables/dungeon_label"; //地牢标签表
    public const string JSONDATA_PATH_DUNGEONSCORESREWARD = "DataBaseTables/dungeon_scores_reward"; //地牢功勋奖励表路径
    public const string JSONDATA_PATH_DUNGEONMERCENOUTPUTMODEL = "DataBaseTables/dungeon_mercen_output"; //佣兵工坊模型表路径
    /// <summary>
    /// The value is the dungeon_model path above with a _map suffix; the two constants name
    /// separate tables and must not be swapped.
    /// </summary>
    public const string JSONDATA_PATH_DUNGEONMAPMODEL = "DataBaseTables/dungeon_model_map"; //地牢模型表-和地图横纵格关系对应表-后续调试使用路径
    public const string JSONDATA_PATH_DUNGEONTRAPMODEL = "DataBaseTables/dungeon_trap"; //地牢模型表-位置和触发建特点
    public const string JSONDATA_PATH_OCCUPATIONLEVEL = "DataBaseTables/occupation_level"; //身职等级表

    public const string JSONDATA_PATH_SHILIANMODEL = "DataBaseTables/shilian_model"; //试炼玩法配置表

    public const string JSONDATA_PATH_SHILIANMONSTERUP = "DataBaseTables/shilian_monster_up"; //试炼怪物升级表

    public const string JSONDATA_PATH_ShilianMonsterRandom = "DataBaseTables/shilian_monster_random"; //试炼怪物随机表

    public const string JSONDATA_PATH_SHILIANSKILL = "DataBaseTables/shilian_skill"; //试炼技能表


    //***************************副本场景数据

    public const string JSONDATA_PATH_RoomTask = "DataBaseTables/room_task"; // 副本小体任务表

    public const string JSONDATA_PATH_BUFF = "DataBaseTables/buff"; //  Buff模式


    //**************翻译表
    public const string JSONDATA_PATH_TRANSLATION_FIELD = "DataBaseTables/translation_field"; //翻译

    /// <summary>
    /// 装备强化数据
    /// </summary>
    public const string DATA_PATH_STRENGTHEN_PROPERTY = "DataBaseTables/suit_strengthen_add_property"; //“套装的强化属性加成”表
    /// <summary>
    /// 符文生成表
    /// </summary>
    public const string DATA_ITEM_RUNER_RANDOM = "DataBaseTables/item_rune_random";

    /// <summary>
    /// 巅峰之巅奖励表
    /// </summary>
    public const string DTAT_TIANTI_DATA = "DataBaseTables/tianti_reward";

    public const string JSONDATA_PATH_PLOTDIALOG = "DataBaseTables/plot_dialogdata"; // 剧情对话场景项目配置表

    //********声音表
    public const string LOCAL_DATA_AUDIOLOCAL = "HKAsset/HKLocalData/Audio/HKAudioLocalData"; //声音表


    /// <summary>
    /// Its name differs by one letter from JSONDATA_PATH_MERCEN further down, which holds the
    /// "HKAsset/Mercen" folder rather than this table path; choosing the wrong one points at a
    /// different location.
    /// </summary>
    public const string JSONDATE_PATH_MERCEN = "DataBaseTables/mercen_model"; //佣兵表

    public const string JSONDATA_PATH_MERCENUPGRADE = "DataBaseTables/mercen_model_upgrade";//佣兵升级表

    public const string JSONDATA_PATH_ITEM = "DataBaseTables/item_model"; //道具表路径

    public const string JSONDATA_PATH_BULLET = "DataBaseTables/bullet"; //子弹表路径

    //****************副本模式

    public const string JSONDATA_PATH_INSTANCECONFIG = "DataBaseTables/instance_config"; //副本配置表

    /// <summary>
    /// The same base name also appears as the bare file name "instance_model.json" in
    /// JSONDATA_PATH_INSTANCE; the two values have different forms, and editing one leaves the
    /// other unchanged.
    /// </summary>
    public const string JSONDATE_PATH_INSTANCEMODEL = "DataBaseTables/instance_model"; //新副本模式表

    public const string JSONDATA_PATH_INSTANCESTARBOX = "DataBaseTables/instance_stars_box"; //评星专属宝箱表等级表

    public const string JSONDATA_PATH_TURNED = "DataBaseTables/turned_level"; //翻牌奖励数据路径

    /// <summary>
    /// The bare "task" table is separate from task_daily and task_novice declared further down;
    /// each lookup needs its own constant.
    /// </summary>
    public const string JSONDATA_PATH_TASK = "DataBaseTables/task"; //试炼玩法任务表

    public const string DATA_PATH_ROOMMONSTERUP = "DataBaseTables/room_monster_up"; //副本怪物随地图movetime升值表

    public const string DATA_PATH_MODULEOPEN = "DataBaseTables/model_open"; //功能开启表

    public const string DATA_PATH_SIGN = "DataBaseTables/sign"; //签到表

    /// <summary>
    /// 装备
    /// </summary>
    //装备附魔专注数
    public const string DATA_EQUIP_MAGIC_NUM = "DataBaseTables/equip_sophisticate_pro_num";

    //装备附魔属性上限
    public const string DATA_EQUIP_MAGIC_ATTR_LIMIT = "DataBaseTables/equip_sophisticate_pro_value";

    /// <summary>
    /// 亡灵旅会 路径
    /// </summary>
    public const string DATA_PATH_GUILDUP = "DataBaseTables/guild_up"; //公会升级表

    public const string DATA_PATH_GUILDFULIUP = "DataBaseTables/guild_fuli_up"; //公会福利表

    public const string DATA_PATH_GUILDEXPGIFT = "DataBaseTables/guild_exp_gift"; //公会经验表

    public const string DATA_PATH_GUILD_LOG_MODEL = "DataBaseTables/guild_log_model"; //旅会日志

    public const string DATA_PATH_GUILD_MC_DONATE_MODEL = "DataBaseTables/guild_mc_donate"; //捐献表

    public const string DATA_PATH_GUILD_BOSS_CONFIG = "DataBaseTables/guild_boss_config"; // 旅会BOSS配置表

    public const string DATA_PATH_GUILD_BOSS_LEVEL_REWARD = "DataBaseTables/guild_boss_level_reward"; // 公会BOSS等级伤害奖励表

    public const string DATA_PATH_GUILD_BOSS_RANK_REWARD = "DataBaseTables/guild_boss_rank_reward"; // 公会BOSS排名奖励表


    public const string DATA_PATH_TASK_DAILY = "DataBaseTables/task_daily"; //每日任务配置表路径

    public const string DATA_PATH_TASKNOVICE = "DataBaseTables/task_novice"; // 新手任务配置表路径

    //活跃度
    public const string DATA_PATH_LIVENESS = "DataBaseTables/liveness"; //活跃度每日表

    public const string DATA_PATH_LIVENESSBOX = "DataBaseTables/liveness_box"; //活跃度每日表的宝箱发放表

    public const string DATA_PATH_LIVENESSWEEK = "DataBaseTables/liveness_week"; //周活跃度

    /// <summary>
    /// 评价无非
    /// </summary>
    public const string DATA_PATH_GUIDEEVALUATE = "DataBaseTables/guide_evaluate"; //评价表

    public const string DATA_PATH_GUIDEFUNCTIONDETAILS = "DataBaseTables/guide_function_details"; //功能细节表

    public const string DATA_PATH_GUIDERECOMMEND = "DataBaseTables/guide_recommend"; //推荐模块表

    public const string DATA_PATH_GUIDEFUNCTION = "DataBaseTables/guide_function"; //功能模块表

    //充钻界面
    public const string DATA_PATH_COUNT_DIAMOND = "DataBaseTables/count_diamond"; // 钻石价格表

    public const string DATA_PATH_LEVEL_CONSUME = "DataBaseTables/level_consume"; // 消费等级表

    public const string DATA_PATH_GUIDE = "DataBaseTables/guide_newbie";

    public const string DATA_PATH_GUIDEEXPLAIN = "DataBaseTables/guide_explain"; //评价无非/引导解释表

    /// <summary>
    /// Poly 陷阱路径
    /// </summary>
    public const string DATA_PATH_TRAP_CONFIG = "HKAsset/SceneTrap/HKSceneTrapTable"; // 静态陷阱场景信息

    /// <summary>
    /// 副本数据表
    /// </summary>
    public const string DATA_INSTANCE_STAR = "DataBaseTables/instance_stars"; //副本评定星级条表

    /// <summary>
    /// VIP
    /// </summary>
    public const string DATA_VIP = "DataBaseTables/vip"; //VIP表

    /// <summary>
    /// 修炼界面
    /// </summary>
    public const string DATA_SPRITEINFO = "DataBaseTables/sprite_info"; //修炼表

    /// <summary>
    /// 竞技场
    /// </summary>
    public const string DATA_JINGJICHANGREWARD = "DataBaseTables/xianxue_rank_reward"; //竞技场排名奖励，消耗表

    //爵位
    public const string DATA_PEERAGE = "DataBaseTables/juewei"; //爵位

    //称号
    public const string DATA_TITLE = "DataBasetables/title_name_data";

    //装备散件
    public const string ITEM_SUTI = "DataBaseTables/item_suit"; // 道具套装数据
    /// <summary>
    /// Pairs with ITEM_SUTI above: both values start with item_suit, and this one adds _property,
    /// so they name two separate tables.
    /// </summary>
    public const string ITEM_SUIT_PROPERTY = "DataBaseTables/item_suit_property";//激活套装属性数据

    /// <summary>
    /// 福利
    /// </summary>
    public const string DATE_WELFARE = "DataBaseTables/welfare"; //福利

    //聊天
    public const string DATA_CHAT_EXPRESSION = "DataBaseTables/chat_expression";

    /// <summary>
    /// 窗口配置
    /// </summary>
    public const string DATA_PATH_WINDOWCONFIG = "DataBaseTables/HKUIWindowesPathTable";

    /// <summary>
    /// 战力平衡表
    /// </summary>
    public const string DATA_PATH_POWERCONFIG = "DataBaseTables/power_config"; // 战力平衡表

    //最强对决
    public const string JSONDATA_PATH_LSZCBUFFODDS = "DataBaseTables/lszc_buff_odds";

    //战力来源路径
    public const string JSONDATA_PATH_MODELDESC = "DataBaseTables/model_desc"; //战力表

    /// <summary>
    /// 时空裂缝
    /// </summary>
    public const string JSONDATA_PATH_SPACECRACKS = "DataBaseTables/space_cracks"; //试炼之境副本表

    /// <summary>
    /// The value is the space_cracks path above plus _buff, and the time-reward table further down
    /// adds _time_reward to the same base; all three are independent constants.
    /// </summary>
    public const string JSONDATA_PATH_SPACECRACKSBUFF = "DataBaseTables/space_cracks_buff"; //试炼之境副本的buff的颜色或者稀有度的对应表

    /// <summary>
    /// 佣兵共鸣
    /// </summary>
    public const string JSONDATA_PATH_MERCENRESONANCEF = "DataBaseTables/mercen_resonance"; //佣兵共鸣表

    //限时特惠
    public const string JSONDATA_PATH_XIANSHITEHUITYPE = "DataBaseTables/xianshitehui_type"; //限时特惠-框架表

    /// <summary>
    /// Together with JSONDATA_PATH_XIANSHITEHUITYPE just above, this gives the two xianshitehui_
    /// tables, one per constant.
    /// </summary>
    public const string JSONDATA_PATH_XIANSHITEHUIITEM = "DataBaseTables/xianshitehui_item"; //限时特惠-特惠表

    /// <summary>
    /// 坐骑
    /// </summary>
    public const string JSONDATA_PATH_HORSEMODEL = "DataBaseTables/horse_model"; //坐骑表

    public const string JSONDATA_PATH_HORSELEVEL = "DataBaseTables/horse_level"; //坐骑等阶表

    public const string JSONDATA_PATH_HORSESTAGE = "DataBaseTables/horse_stage"; //坐骑阶段表

    /// <summary>
    /// The trailing description matches the horse_model entry, but the value is horse_ad, a
    /// different table path; go by the value.
    /// </summary>
    public const string JSONDATA_PATH_HORSAD = "DataBaseTables/horse_ad"; //坐骑表

    //碎星之门
    public const string JSONDATA_PATH_SPACE_CRACKS_TIME_REWARD = "DataBaseTables/space_cracks_time_reward"; //碎星之门-副本重置表

    //时空竞速
    public const string JSONDATA_PATH_TIMEFAMRANKREWARD = "DataBaseTables/time_fam_rank_reward"; // 时空竞速排名奖励表

    /// <summary>
    /// Shares the time_fam_ prefix with the rank-reward path above and differs only in the last
    /// part, jifen_reward versus rank_reward.
    /// </summary>
    public const string JSONDATA_PATH_TIMEFAMJIFENREWARD = "DataBaseTables/time_fam_jifen_reward"; // 时空竞速积分奖励表

    /****************************构建的地牢模型**************************/

    public const string DATA_PATH_DYNAMIC_TRAP = "HKAsset/HKDynamicSceneTrap"; //动态陷阱场景信息

    /// <summary>
    /// mercen_skill here and the plain skill table declared a few lines below are separate values;
    /// the skill constant sits after the NPC entry.
    /// </summary>
    public const string JSONDATE_PATH_MERCIN_SPELL = "DataBaseTables/mercen_skill";

    public const string JSONDATA_PATH_SKILLUPGRADE = "DataBaseTables/skill_upgrade";

    public const string JSONDATA_PATH_NPC = "DataBaseTables/npc";
    /// <summary>
    /// 技能表路径
    /// </summary>
    public const string JSONDATA_PATH_SPELL = "DataBaseTables/skill";

    /// <summary>
    /// 获取途径路径名
    /// </summary>
    public const string JSONDATA_PATH_ACCESSWAY = "DataBaseTables/access_way";

    /// <summary>
    /// 剧情NPC数据文件夹
    /// </summary>
    public const string JSONDATA_PATH_PLOTNPC = "HKAsset/PlotNpc";

    /// <summary>
    /// 佣兵数据文件夹
    /// </summary>
    public const string JSONDATA_PATH_MERCEN = "HKAsset/Mercen";

    /// <summary>
    /// The same base name appears again in the .json group as JSONDATA_PATH_TIPMSG with the value
    /// "tip_msg.json"; the two constants are separate and hold different forms.
    /// </summary>
    public const string DATA_PATH_TIPMSG = "DataBaseTables/tip_msg";

    /// <summary>
    /// From here on, values are bare file names ending in .json with no folder part, while the
    /// entries above are extensionless paths under a folder; a value cannot move between the groups
    /// without changing its form.
    /// </summary>
    public const string JSONDATA_PATH_Tips = "tips.json";

    public const string JSONDATA_PATH_MAP = "map_config.json";

    public const string JSONDATA_PATH_INSTANCE = "instance_model.json";

    public const string JSONDATA_PATH_SCNENITEM = "sceneItem.json";

    /// <summary>
    /// 道具强化升级配置
    /// </summary>
    public const string JSONDATA_PATH_ITEM_STRENGTHEN_UPGRADE = "item_strengthen_upgrade.json";

    /// <summary>
    /// 道具强化进阶配置
    /// </summary>
    public const string JSONDATA_PATH_ITEM_STRENGTHEN_GRADELIMIT = "item_strengthen_grade_limit.json";

    /// <summary>
    /// 道具强化属性配置
    /// </summary>
    public const string JSONDATA_PATH_ITEM_STRENGTHEN_PROPERTY = "item_strengthen_stage_property.json";

    /// <summary>
    /// The only item_ .json entry here without a summary; like its neighbours it is a bare file
    /// name, so no folder is part of the value.
    /// </summary>
    public const string JSONDATA_PATH_ITEM_STONE_GOLD = "item_inlaid_stone_gold.json";

    /// <summary>
    /// 图片Atlas配置
    /// </summary>
    public const string JSONDATA_PATH_HKATLAS = "AtlasData.json";
    /// <summary>
    /// 特效json配置
    /// </summary>
    public const string JSONDATA_PATH_HKEFFECTS = "effect.json";
    /// <summary>
    /// 提示信息
    /// </summary>
    public const string JSONDATA_PATH_TIPMSG = "tip_msg.json";
    /// <summary>
    /// 女姓名字/
    /// </summary>
    public const string JSONDATA_PATH_GIRL_NAME = "name_gril.json";
    /// <summary>
    /// 男姓名
    /// </summary>
    public const string JSONDATA_PATH_BOY_NAME = "name_boy.json";
    /// <summary>
    /// 姓名中间的名字/
    /// </summary>
    public const string JSONDATA_PATH_PREFIX_NAME = "name_prefix.json";

    /// <summary>
    /// 坐标点
    /// </summary>
    public const string JSONDATA_PATH_POSITIONKEY = "PositionKey.json";
    /// <summary>
    /// 副本配置表，包含关卡坐标
    /// </summary>
    public const string JSONDATA_PATH_INSTANCEPOSITION = "Position_Instances.json";
}
