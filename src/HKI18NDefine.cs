/*
 * Holds the game's English interface text as string constants and public static string fields,
 * grouped in regions by screen, plus three small static helpers at the end. Many entries are
 * composite format strings whose numbered placeholders are filled by string.Format. Many also
 * embed bracketed six-digit hex color tags closed by [-], and one also uses [u] and [url=...]
 * tags. ELEMENT_NAMES maps element enum values to display names by reusing element-name constants
 * declared near the end, and several static fields start from constants so they share the same
 * text. There is no instance state; callers read members through the type name in any order.
 */
using System;
using System.Collections.Generic; 
using System.Text.RegularExpressions;

/// <summary>
/// The class is not declared static, so C# still supplies a public parameterless constructor. Every
/// member, though, is const or static and is reached through the type name, for example
/// HKI18NDefine.DIALOG_BTN_OK, so an instance adds nothing.
/// </summary>
public class HKI18NDefine
{
	#region public Property

	/// <summary>
	/// Each const String here is a compile-time literal that the compiler copies into every place
	/// it is used. A changed value reaches only code compiled against the new text. Constants can
	/// also appear in switch case labels, attribute arguments and other const initializers.
	/// </summary>
	public const String OCCUPATION_ALL = "All Job";//所有人
	/// <summary>
	/// 英雄榜上 显示 战力
	/// </summary>
	public const String FIGHT_VALUE = "ATK Power";//战力
	/// <summary>
	/// Plain label with no placeholder. If string.Format is called on it, it returns the text
	/// unchanged and ignores any arguments, so it can share a formatting path with the templated
	/// strings.
	/// </summary>
	public const String FIGHT_VALUE_PLUS = "ATK Power+";//战力+

	/// <summary>
	/// Built once by the type initializer through a collection initializer, which calls
	/// Dictionary.Add for each pair. A repeated key would throw there, and the class would then
	/// fail with TypeInitializationException on first use. The values point at the
	/// Property_Name_ELMENT_* constants declared near the end of the class; that works because
	/// constants are resolved at compile time, not in field order. Reading an unlisted key through
	/// the indexer throws KeyNotFoundException, while TryGetValue returns false. readonly fixes
	/// only the reference, so entries can still be changed.
	/// </summary>
	public static readonly Dictionary<HKSpriteDefine.HKElementDefine, String> ELEMENT_NAMES = new Dictionary<HKSpriteDefine.HKElementDefine, string>(){
		{HKSpriteDefine.HKElementDefine.Fire,Property_Name_ELMENT_FIRE},
		{HKSpriteDefine.HKElementDefine.Ice,Property_Name_ELMENT_ICE},
		{HKSpriteDefine.HKElementDefine.Light,Property_Name_ELMENT_LIGHT},
		{HKSpriteDefine.HKElementDefine.None,"No Element"},
		{HKSpriteDefine.HKElementDefine.Poison,Property_Name_ELMENT_POISON},
		{HKSpriteDefine.HKElementDefine.Thunder,Property_Name_ELMENT_THUNDER},
		{HKSpriteDefine.HKElementDefine.Wind,Property_Name_ELMENT_WIND},
	};

	/// <summary>
	/// DIALOG_BTN_CANCEL and DIALOG_BTN_OK hold the same texts as common_Cancel and common_OK
	/// further down. They are separate constants, so editing one pair leaves the other as it is.
	/// </summary>
	public const String DIALOG_BTN_CANCEL = "Cancel";//取消
	public const String DIALOG_BTN_OK = "Confirm";//确定

	/// <summary>
	/// Single word with no placeholder, so any version number shown beside it has to be joined on
	/// by the caller.
	/// </summary>
	public const String version = "Version";//版本

	#endregion

	#region public 物品系统

	/// <summary>
	/// Takes three arguments by position: {0} goes before 'Selling Price', {1} sits inside the
	/// [77e8ef] tag closed by [-], and {2} follows directly. Format(ITEM_SALE, "Gem", 50, "Gold")
	/// gives "GemSelling Price[77e8ef]50[-]Gold,confirm selling？". No spaces are added, and passing
	/// fewer than three arguments makes string.Format throw FormatException.
	/// </summary>
	public const String ITEM_SALE = "{0}Selling Price[77e8ef]{1}[-]{2},confirm selling？";
	/// <summary>
	/// Two placeholders, each in its own color run. {0} follows 'Lv' and {1} comes before
	/// 'function'. No spaces surround either, so any spacing has to come from the arguments.
	/// </summary>
	public const String MODULE_LOCK_LEVEL = "Role reached Lv[77e8ef]{0}[-]to unlock this[c7e8ef]{1}[-]function";
	/// <summary>
	/// The curly quotation marks around {0} are literal characters. Like MODULE_LOCK_LEVEL it needs
	/// two arguments, the second landing before 'function'.
	/// </summary>
	public const string MODULE_LOCK_TASK = "Complete“[c7e8ef]{0}[-]”quest to unlock this[c7e8ef]{1}[-]function";
	public const String ITEM_SALE_FORBIDDEN = "Not for sale";//该物品不可出售
	/// <summary>
	/// One argument, the amount, inside the highlight tag. The trailing space after 'remove' is
	/// part of the constant.
	/// </summary>
	public const String ITEM_STONE_DELETE = "need to spend[77e8ef]{0}[-]golds to remove ";//需要{0}铜币
	public const String ITEM_STONE_ADD_ERROT_1 = "No gem in bag";//包裹中已没有可装备的宝石
	public const String ITEM_STONE_ADD_ERROT_2 = "Please select at least 1 gem to mount";//至少放入一个宝石
	/// <summary>
	/// The whole message sits inside one color tag, unlike ITEM_EQUIP_NONE2 just below, which is
	/// plain text. The brackets are part of the stored string, so a length check or comparison
	/// against it counts them too.
	/// </summary>
	public const String ITEM_EQUIP_NONE = "[D4C9A4]No compatible equipment in bag[-]";//包裹中没有可穿戴的武器与装备
	/// <summary>
	/// Plain sentence with no tags or placeholders.
	/// </summary>
	public const String ITEM_EQUIP_NONE2 = "Haven't receive any equipment yet";//您还没有装备
	/// <summary>
	/// Same tagged shape as ITEM_EQUIP_NONE, for gems instead of equipment.
	/// </summary>
	public const String ITEM_STONE_NONE = "[D4C9A4]No compatible gem in bag[-]";//包裹中没有可装备的宝石
	/// <summary>
	/// Tags are nested: [77e8ef] opens inside the outer [7eadb8] run, its [-] closes the inner tag,
	/// and the final [-] closes the outer one. Format(SIGNIN_NEED_DAY, 5) yields "[7eadb8]Total
	/// attend[77e8ef]5[-]day(s)to receive[-]".
	/// </summary>
	public const String SIGNIN_NEED_DAY = "[7eadb8]Total attend[77e8ef]{0}[-]day(s)to receive[-]";//签到的天数
	/// <summary>
	/// {0} is joined directly to the letter V, so Format(SIGNIN_VIP_DOUBLE, 3) reads "V3Double".
	/// </summary>
	public const String SIGNIN_VIP_DOUBLE = "V{0}Double";//累计签到

	//恢复体力的时间 - 剩余 HH:mm:ss
	public const String RECOVER_SP_TIME = "[c7e8ef]Energy refills every[77e8ef]{0}[-]mins for[77e8ef]{1}[-]points\nNext refill is[77e8ef]{2}[-][-]";
	/// <summary>
	/// Uses the three-argument layout of the energy refill text just above: {0} minutes per step,
	/// {1} points per step and {2} time until the next step. The \n splits it into two lines inside
	/// one outer color run.
	/// </summary>
	public const String REVOVER_QUEROMITDICE_TIME = "[c7e8ef]Dice count every[77e8ef]{0}[-]mins recovered[77e8ef]{1}[-]points\nNext recover is[77e8ef]{2}[-][-]";   //骰子回复时间

	/// <summary>
	/// Variant of the refill text for the full state. It keeps {0} and {1} but replaces the
	/// countdown with fixed words, so it needs only two arguments; a third would be ignored by
	/// string.Format.
	/// </summary>
	public const String RECOVER_SP_FULL = "[c7e8ef]Energy refills every[77e8ef]{0}[-]mins for[77e8ef]{1}[-]points\nEnergy is currently full[-]";
	/// <summary>
	/// Four arguments: {0} the diamond cost, {1} the energy bought by one purchase, {2} purchases
	/// already made today and {3} purchases still allowed. With 50, 120, 2, 8 the second line reads
	/// "【Purchased[77e8ef]2[-]times today, still able to purchase[77e8ef]8[-]more times】". The 【】
	/// brackets are literal characters, not markup.
	/// </summary>
	public const String BUY_SP_CONFIRM = "[c7e8ef]Spend[77e8ef]{0}[-]diamonds to purchase[77e8ef]1[-]time[77e8ef]{1}[-]energy?\n【Purchased[77e8ef]{2}[-]times today, still able to purchase[77e8ef]{3}[-]more times】[-]";//购买确认
	/// <summary>
	/// Same four-slot order as BUY_SP_CONFIRM, with gold in {1}, so the same argument list works
	/// for both templates.
	/// </summary>
	public const String BUY_GOLD_CONFIRM = "[c7e8ef]Spend[77e8ef]{0}[-]Diamonds purchase[77e8ef]1[-]times[77e8ef]{1}[-]Gold?\n【Purchased[77e8ef]{2}[-]times today, still able to purchase[77e8ef]{3}[-]times】[-]";
	/// <summary>
	/// Third member of the same four-argument family; {1} is the amount of energy bought.
	/// </summary>
	public const String BUY_PVPVIGOR_CONFIRM = "[c7e8ef]Spend[77e8ef]{0}[-]Diamonds purchase[77e8ef]1[-]times[77e8ef]{1}[-]Energy?\n【Purchased[77e8ef]{2}[-]times today, still able to purchase[77e8ef]{3}[-]times】[-]";
	/// <summary>
	/// Three arguments in a different order from the family above: {0} diamond cost, {1} the VIP
	/// level after 'Vip', and {2} chances left. The '1 dice' wording is fixed, so the quantity per
	/// purchase cannot be changed through arguments.
	/// </summary>
	public const String BUY_QUEROMITDICE_CONFIRM = "[c7e8ef]Confirm to spend[77e8ef]{0}[-]diamonds to purchase1 dice? \nYou are[77e8ef]Vip{1}[-], still have[77e8ef]{2}[-] purchase chances today.";//骰子购买提示
	/// <summary>
	/// One argument, the count already bought today. The daily limit itself has no slot here.
	/// </summary>
	public const String BUY_SP_FORBIDDEN = "[c7e8ef]You have reached the limit of purchase for today.【Purchased[77e8ef]{0}[-]time(s) today】[-]";//今日购买次数已用完
	/// <summary>
	/// Plain question with no placeholders or color tags.
	/// </summary>
	public const String Diamond_Missing = "Not enough diamonds, TopUp now?"; //钻石不足，是否充值

	/// <summary>
	/// Plain instruction with no placeholder.
	/// </summary>
	public const String Back_City_ChongZhi = "Please back to Main page for TopUp"; //请返回主城充值

	/// <summary>
	/// One argument, the diamond cost, inside the highlight run.
	/// </summary>
	public const String DoSignin_Tip = "Comfirm spend[77e8ef]{0}[-]Diamonds to attend?";//补签10次以下消耗钻石提示

	/// <summary>
	/// Two arguments: {0} the item name in default color and {1} the quantity in highlight color.
	/// Format(ITEM_ADD, "Gem", 3) gives "Get Gem x [77e8ef]3[-]".
	/// </summary>
	public const String ITEM_ADD = "Get {0} x [77e8ef]{1}[-]";//+物品
	/// <summary>
	/// Format(THE_X_DAY, 7) gives "Day7", with no space.
	/// </summary>
	public const String THE_X_DAY = "Day{0}";
	#endregion

	#region 装备升级
	/// <summary>
	/// The equipment upgrade messages here are plain texts except ITEM_USE_ERROR_1, which has a
	/// single placeholder.
	/// </summary>
	public const String ITEM_STRENTHEN_ERROR = "This equipment has been enhanced to the highest level";//该装备已强化至顶级
	public const String ITEM_STRENTHEN_ERROR_1 = "Please at least select 1 material to equip!";//请至少选择1个
	/// <summary>
	/// {0} is joined to 'Reach' and 'to' with no spaces, so Format(ITEM_USE_ERROR_1, "Lv10") gives
	/// "ReachLv10to use!"; spacing must come from the argument.
	/// </summary>
	public const String ITEM_USE_ERROR_1 = "Reach{0}to use!";//达到{0}级使用
	public const String ITEM_STRENTHEN_ERROR_2 = "No equipment in bag that can use to enhance.";//没有可进阶材料
	/// <summary>
	/// Ends with a full-width question mark, a literal character like the other full-width
	/// punctuation in this class.
	/// </summary>
	public const String ITEM_STRENTHEN_TIP_1 = "No material available for enhancement, proceed to the stage and get？";
	/// <summary>
	/// Declared with lowercase string, a C# alias of System.String, so the two spellings used
	/// across this class are the same type.
	/// </summary>
	public const string NO_EQUIP_AUTO_GROWUP_MATERIAL = "No compatible equipment, you may manually add more high quality equipment to be used as material."; //没有可用于自动强化的装备
	#endregion

	#region 聊天
	/// <summary>
	/// Plain status text with no placeholder.
	/// </summary>
	public const String SCOKET_ERROR = "Lost connection!";//网络连接发生意外,正在重新连接中...
	/// <summary>
	/// 各种频道的显示名称
	/// </summary>
	public const String CHAT_CHANNEL_NAME_WORLD = "[2fdcd6]【World】[-]";//世界
	public const String CHAT_CHANNEL_NAME_GUILD = "[2fdcd6]【Guild】[-]";//工会
	public const String CHAT_CHANNEL_NAME_TEAM = "[2fdcd6]【Team-up】[-]";//队伍
	public const String CHAT_CHANNEL_NAME_MAIL = "[2fdcd6]【Mail】[-]";//邮件
	public const String CHAT_CHANNEL_NAME_PRIVATE = "[2fdcd6]【PM】[-]";//好友
	/// <summary>
	/// 简要显示名称 切换聊天频道时
	/// </summary>
	public const String CHAT_CHANNEL_SIMPLE_NAME_SYS_NOTICE = "System notice";//系统通告
	public const String CHAT_CHANNEL_SIMPLE_NAME_WORLD = "World";//世界
	public const String CHAT_CHANNEL_SIMPLE_NAME_GUILD = "Guild";//工会
	public const String CHAT_CHANNEL_SIMPLE_NAME_GUILD_INVITE = "Guild Request";//工会邀请
	public const String CHAT_CHANNEL_SIMPLE_NAME_TEAM = "Create team";//组队
	public const String CHAT_CHANNEL_SIMPLE_NAME_TEAM_INVITE = "Team request";//组队邀请
	public const String CHAT_CHANNEL_SIMPLE_NAME_MAIL = "Mail";//邮件
	public const String CHAT_CHANNEL_SIMPLE_NAME_PRIVATE = "Chat";//好友
	/// <summary>
	///  公会邀请
	/// </summary>
	public const String CHAT_GUILD_INVITE_TEXT_1 = "[c7e8ef]{0}[-]sent you a guild invitation";//[c7e8ef]{0}[-]向你发来公会邀请
	/// <summary>
	/// {0} sits between literal angle brackets inside a color tag; here the angle brackets are
	/// plain text, not markup.
	/// </summary>
	public const String CHAT_GUILD_INVITE_TEXT_2 = "You are invited to join[2fdcd6]<{0}>[-]Guild";//邀请您加入 <[2fdcd6]{0}[-]> [公会
	/// <summary>
	/// The count comes right after 'received' with no space after it:
	/// Format(CHAT_GUILD_INVITE_COUNT, 2) gives "You received 2Guild invitation".
	/// </summary>
	public const String CHAT_GUILD_INVITE_COUNT = "You received {0}Guild invitation";//当前接收到[77e8ef]{0}[-]条公会邀请
	/// <summary>
	/// One argument, the required level, after 'LV.'.
	/// </summary>
	public const String CHAT_GUILD_INVITE_FORBIDDEN_1 = "This player has not yet reached LV.{0}, cannot join Guild";//该玩家未达到[77e8ef]{0}[-]级,暂时不能加入公会
	public const String CHAT_GUILD_INVITE_FORBIDDEN_2 = "You have decline the request";
	/// <summary>
	/// Same text as CHAT_TEAM_INVITE_FORBIDDEN_3, but a separate constant.
	/// </summary>
	public const String CHAT_GUILD_INVITE_FORBIDDEN_3 = "Request overtime";

	/// <summary>
	///  组队邀请
	/// </summary>
	public const String CHAT_TEAM_INVITE_TEXT_1 = "[c7e8ef]{0}[-] send you a team-up invitation ";//[c7e8ef]{0}[-]向你发送组队邀请
	/// <summary>
	/// One argument at the start, followed by a comma.
	/// </summary>
	public const String CHAT_TEAM_INVITE_TEXT_2 = "{0}, invited you to join team";//"邀请您加入{0}的队伍
	/// <summary>
	/// Same count-first shape as CHAT_GUILD_INVITE_COUNT: Format(CHAT_TEAM_INVITE_COUNT, 4) gives
	/// "You received 4Team-up message".
	/// </summary>
	public const String CHAT_TEAM_INVITE_COUNT = "You received {0}Team-up message";//当前接收到[77e8ef]{0}[-]条组队邀请
	public const String CHAT_TEAM_INVITE_FORBIDDEN_2 = "You have decline the Team-up request";
	public const String CHAT_TEAM_INVITE_FORBIDDEN_3 = "Request overtime";
	/// <summary>
	///  发送的快速组队
	/// </summary>
	public const String CHAT_TEAM_INVITE_WORLD = "{0}Invite hero to join {1} event [url={2}|{3}|{4}][u][2fdcd6]Join Now[-][/u][/url]. ";//"{0}邀请大家加入{1}[[1ea9ff][url=openTeam?id=]立即加入[/url][-]]。"
	/// <summary>
	/// Ends with a full-width question mark and has no placeholder.
	/// </summary>
	public const String CHAT_SENDMESSAGE_TIPS = "Start Chat？";

	#endregion

	#region 货币单位
	/// <summary>
	/// Bare unit word with the same text as common_Gold and Property_Name_CURR_GOLD; each is a
	/// separate constant.
	/// </summary>
	public const String MONEY_UNIT_GOLD = "Gold";//金币 铜币
	public const String MONEY_UNIT_HONOR = "Honor";//荣誉
	#endregion

	#region 好友信息

	/// <summary>
	/// LOCKTARGET_MENU_LOOK_HER and LOCKTARGET_MENU_LOOK_HE differ only in the pronoun, and neither
	/// has a placeholder.
	/// </summary>
	public const String LOCKTARGET_MENU_LOOK_HER = "Investigate her";//查看她
	public const String LOCKTARGET_MENU_LOOK_HE = "Investigate him";//查看他

	public const String FRIENDSLIST_FRIEND_LIMIT = "You have reached your friend limit.";//你的好友已经达到上限了
	public const String FRIENDSLIST_FRIEND_EXIST = "You have added this player into your friend list.";//该玩家已经在好友中了
	public const String FRIENDSLIST_FRIEND_NO_NAME = "Please enter the player name you want to add as friend."; //请输入要添加的好友的名字
	public const String FRIENDSLIST_GIVE_SP_MISS_TIP_1 = "fUnable to gift energy anymore.";//你今天已经不能赠送体力了
	public const String FRIENDSLIST_GIVE_SP_MISS_TIP_2 = "You have sent energy to that friend.";//你今天已经给该好友赠送过体力了
	public const String FRIENDSLIST_FORBIDDEN_LIMIT = "You have reached your banned limit.";//你的黑名单已达到上限，请及时清理
	public const String FRIENDSLIST_FORBIDDEN_EXIST = "You have added this player into your banned list.";//你的黑名单已有该玩家
	public const String FRIENDSLIST_FORBIDDEN_NO_NAME = "Please enter the player name you want to ban."; //在下面输入框中输入你要屏蔽的人的名字
	/// <summary>
	/// One long confirmation question with no placeholders.
	/// </summary>
	public const String FRIENDSLIST_FORBIDDEN_MAKINGFRIEND = "You have added this player into your banned list, do you want to cancel banned and add as friend?";//你的已将该玩家列入黑名单，您是否想去掉屏蔽，申请加为好友？
	public const String FRIENDSLIST_FORBIDDEN_TALK = "You have added this player into your banned list, unable to chat.";//你的已将该玩家列入黑名单,不能进行聊天
	public const String FRIENDSLIST_FRIENDSLIST_TITLE = "Friend List";//好友列表
	public const String FRIENDSLIST_FROBIDDEN_TITLE = "Banned List";//黑名单列表
	public const String FRIENDSLIST_MAKINGFRIEND_TITLE = "Friend Request";//申请列表

	/// <summary>
	/// Two arguments shown as value / limit: {0} in one color, a slash in another, then {1} in the
	/// outer color. Format(FRIENDSLIST_GET_SP_VALUE, 3, 10) yields "[7eadb8]Can claim:
	/// [c7e8ef]3 [2fdcd6]/[-] 10[-][-]". The run of spaces after the colon is part of the text.
	/// </summary>
	public const String FRIENDSLIST_GET_SP_VALUE = "[7eadb8]Can claim:          [c7e8ef]{0} [2fdcd6]/[-] {1}[-][-]";
	/// <summary>
	/// Same value / limit layout as FRIENDSLIST_GET_SP_VALUE, so it takes the same two arguments in
	/// the same order.
	/// </summary>
	public const String FRIENDSLIST_FRIEND_COUNT_VALUE = "[7eadb8]No. of Friends: [c7e8ef]{0} [2fdcd6]/[-] {1}[-][-]";
	/// <summary>
	/// Third member of the value / limit layout; {0} comes first and {1} after the slash.
	/// </summary>
	public const String FRIENDSLIST_FORBIDDEN_COUNT_VALUE = "[7eadb8]Banned amount: [c7e8ef]{0} [2fdcd6]/[-] {1}[-][-]";

	public const String FRIENDSLIST_FORBIDDEN_SEARCH_TITLE = "Specific Banned";//搜索特定屏蔽对象
	public const String FRIENDSLIST_FORBIDDEN_REMOVE = "Confirm cancel Banned?";//你确定要解除对对方的屏蔽吗？
	public const String FRIENDSLIST_FORBIDDEN_ADD = "Confirm add this player into Banned List?";//你确定要把该玩家加入黑名单吗？
	public const String FRIENDSLIST_MAKINGFRIEND_SEARCH_TITLE = "Friend Request";//查看玩家申请列表
	public const String FRIENDSLIST_FRIEND_DELETE = "Confirm delete this player from Friend List?";//你确定要将该玩家从好友中删除吗？
	/// <summary>
	/// {0} sits between 'Level' and 'unable' with no spaces.
	/// </summary>
	public const String CHAT_WORLD_CHANNEL_LIMIT = "Not enough level.Level{0}unable to chat in World Channel.";//世界聊天需要[c7e8ef]{0}[-]级,暂时不能使用
	/// <summary>
	/// 聊天提醒
	/// </summary>
	public const String CHAT_PRIVATE_FORBIDDEN_1 = "Unable to send message because you have banned the player.";//你已通过黑名单屏蔽了其信息,不能发送聊天信息
	public const String CHAT_PRIVATE_FORBIDDEN_2 = "Unable to send message because you have been banned by the player.";//你已被对方加入黑名单,不能恢复聊天信息
	/// <summary>
	/// Has no placeholder, so a contact name passed as an argument is not shown.
	/// </summary>
	public const String CHAT_DELETELINMAN_TIPS = "Confirm delete the contact?";//你确定要删除联系人[c7e8ef]{0}[-]吗
	public const String CHAT_LET_ME_CHAT = "We are friends now.Let's start chatting";//我们已经成为好友了,开始聊天吧
	/// <summary>
	/// One argument at the very start, followed directly by 'added'; the text uses a full-width
	/// comma and 【】 brackets.
	/// </summary>
	public const String CHAT_NEW_FRIEND = "{0}added you as friend，you may start the chat in【Message】page";

	#endregion

	#region 角色属性
	/// <summary>
	/// These labels repeat texts also held by the Property_Name_* constants near the end (for
	/// example Property_Name_ATTACK), as separate constants.
	/// </summary>
	public const String PROPERTY_ATTACK = "ATK";
	public const String PROPERTY_DEF = "DEF";
	public const String PROPERTY_HP = "HP";
	public const String PROPERTY_CRT = "CRIT";
	public const String PROPERTY_CRTMAGNIFICATION = "CRIT DMG Rate";
	public const String PROPERTY_CRTRESISTANCE = "CRIT Resistant";
	public const String PROPERTY_CRTMAGNIFICATIONRESISTANCE = "CRIT DMG Resistant";

	#endregion

	#region 登录信息
	/// <summary>
	/// The lengths in NAMETOOLENG and NAMETOOSHORT are fixed words with no placeholders, so a
	/// change in allowed name length must be copied into this wording by hand.
	/// </summary>
	public const String NAMETOOLENG = "Character name max. 7 Chinese character or 14 English character.";//角色名不能大于7个汉字或14个字母
	public const String NAMETOOSHORT = "Character name min. 2 Chinese character or 4 English character."; //角色名不能小于2个汉字或4个字母
	public const String NAME_NOTRIGHT = "Role name include illegal symbol";//角色名包含非法字符
	public const String NAMEISNULL = "Please fill in character name.";  //请填写角色名
	/// <summary>
	/// Progress texts end in dots and have no placeholders.
	/// </summary>
	public const String CREATE_HERO_ING = "Creating character....";//正在创建角色...
	public const String DELETE_HERO_ING = "Deleting character....";//正在删除角色...
	public const String LOGIN_HERO_ING = "Entering Game.....";//正在登录进入游戏...
	public const String LOGIN_CREATE_ERROR = "Slow down!";//慢一点吧！还是创建失败了
	/// <summary>
	/// Plain error text with no placeholder.
	/// </summary>
	public const String LOGIN_SELECTSERVER_ERRROR = "Temporary unable to view Server list, please try later.";//获取服务器列表失败,请稍后重试
	public const String Login_TuiJianServer = "Recommend Server";//推荐区
	public const String Login_Fu = "Server";//区
	public const String Login_Verfiy1 = "Please fill in ID";  //请输入账号
	public const String Login_Verfiy2 = "Please fill in password";  //请输入密码
	public const String Login_Verfiy3 = "Please select server";  //请选择服务器
	public const String Login_Verfiy4 = "Server under maintainence";  //服务器维护中
	public const String Login_Verfiy5 = "Entering";//进入
	public const String Login_Title1 = "Loading Server List...";//正在加载服务器列表...
	public const String Login_Title2 = "Entering Game...";//正在查询是否有角色...
	/// <summary>
	/// One argument, the character name, after two spaces and before the question mark.
	/// </summary>
	public const String Login_DelTips = "Confirm delete  {0}?";//确定删除角色：{0}?
	#endregion

	#region 选择职业界面
	/// <summary>
	/// Long plain sentences with no placeholders or tags, so rewording them needs no change to any
	/// format call.
	/// </summary>
	public const String Occupation_lieMo_des = "Only the honour Deity warrior can be addressed as Demon Stalker. They have the toughest figure and determination in the war.";
	public const String Occupation_anying_des = "Darkness is under New Graad City parliament. It was formed by women warrior and their mission is to slaughter the monsters and human betrayers.";
	public const String Occupation_mowu_des = "It's a team build by Gryphon Tower and Hawk Tower while they are expert in black magic and multi elements of slaughter. It's a crucial role in the battle.";
	#endregion

	#region 练武场界面

	/// <summary>
	/// Same text as HuntKill_FightWait. {0} is the number of seconds, joined to 'countdown' and
	/// 'second(s)' with no spaces.
	/// </summary>
	public const String FIGHT_COUNT_DOWN = "Battle countdown{0}second(s)";//倒计时{0}秒
	public const String FIGHT_BEGIN = "Start Battle";//战斗开始

	public const String LADDER_FORBIDDEN_FIGHT_1 = "Not enough Stamina to challenge other player.";//您的体力不足,
	/// <summary>
	/// One argument, the maximum count, placed right after 'Maximum'.
	/// </summary>
	public const String LADDER_FORBIDDEN_FIGHT_2 = "Maximum{0}Battle unit at the same time, please try later.";//最多只能同时挑战{0}人
	public const String LADDER_REWARD_NOW_REWARD = "[7eadb8]Rewards for current rank[-]";//当前排名能获取的奖励
	/// <summary>
	/// {0} has a space on each side inside its own color run.
	/// </summary>
	public const String LADDER_REWARD_RANK_REWARD = "[7eadb8]Rank[2fdcd6] {0} [-]rewards to be claimed[-]";//排名[2fdcd6]{0}[-]能获取的奖励
	/// <summary>
	/// {0} is this side's count and the limit 5 is fixed text: Format(LADDER_Tip_1, 3) gives
	/// "[c7e8ef]My party   3  [2fdcd6]/[-]  5[-]". LADDER_Tip_2 uses the same shape for the other
	/// side.
	/// </summary>
	public const String LADDER_Tip_1 = "[c7e8ef]My party   {0}  [2fdcd6]/[-]  5[-]";//我方
	public const String LADDER_Tip_2 = "[c7e8ef]Enemy party   {0}  [2fdcd6]/[-]  5[-]";//敌方

	#endregion

	#region 练武场主界面
	/// <summary>
	/// Same text as VipWindow_DiamonLow, but a separate constant.
	/// </summary>
	public const String REBORN_FAIL = "Not enough Diamonds";//钻石不足，复活失败
	public const String ONLINE_STATE_ONLINE = "Online";

	public const String ONLINE_STATE_JUEST = "Just now";//刚刚
	/// <summary>
	/// The label run is closed before {0} opens its own highlight run; one argument.
	/// </summary>
	public const String ONLINE_STATE_LAST = "[7eadb8]Last Login: [-][77e8ef]{0}[-]";//上次登陆[73b8ba]{0}[-]
	/// <summary>
	/// Bare unit words with no placeholder; a number has to be joined on.
	/// </summary>
	public const String MINUTE_UTF = "Minute"; //分
	public const String HOUR_UTF = "Hour"; //小时
	public const String DAY_UTF = "Day"; //天
	public const String LESS_MINUTE = "Less than a minute";//小于1分
	public const String TIME_OVERDUE = "Expired";//时效
	/// <summary>
	/// TIME_REMAINING and TIME_REMAINING2 are distinct constants with different texts, so choosing
	/// between them is by name.
	/// </summary>
	public const String TIME_REMAINING = "Remain";//剩余
	public const String TIME_REMAINING2 = "Period";//剩余
	#endregion

	#region 装备穿戴界面
	public const String EQUIP_TIP_NO_DESC = "No description for this item"; //该物品没有描述
	/// <summary>
	/// The label run closes before {0} gets its own highlight run.
	/// </summary>
	public const String EQUIP_GUILD_GONGXIAN = "[7eadb8]Personal Contribution : [-][77e8ef]{0}[-]";//个人贡献度
	/// <summary>
	/// Generic level tag: Format(SIMPLE_LEVEL, 12) gives "[7eadb8]Lv.[-][c7e8ef]12[-]".
	/// </summary>
	public const String SIMPLE_LEVEL = "[7eadb8]Lv.[-][c7e8ef]{0}[-]";
	public const String EQUIP_TIP_FASHION_FOREVER = "Eternal";//永久
	/// <summary>
	/// The level 20 is fixed text, and the whole sentence is one color run.
	/// </summary>
	public const String EQUIP_GEM_INLAY_APPEND_NO = "[2fdcd6]Mount gem on equipment with Level 20 and above will activate its additional property[-]";//装备镶嵌宝石达到20级后即可激活
	/// <summary>
	/// Nested runs: the [f24864] part in parentheses closes first, then the outer run.
	/// </summary>
	public const String EQUIP_GEM_INLAY_APPEND_NO_GEM = "[2fdcd6]Additional property[f24864](No gem mounted)[-][-]";//附加属性[镶嵌未转换]
	/// <summary>
	/// One argument inside the inner, nested run.
	/// </summary>
	public const String EQUIP_GEM_INLAY_APPEND_TIP = "[2fdcd6]Additional property[f24864](Current gem level and{0})[-][-]";//装备镶嵌宝石已经满足{0}了
	public const String EQUIP_GEM_INLAY_APPEND_ADD_TEXT = "Increase";//强化百分比
	/// <summary>
	/// {0} is the total needed; the parentheses are literal.
	/// </summary>
	public const String EQUIP_GEM_INLAY_APPEND_LIMIT = "(Gem mounting level and total{0}to activate)";//（宝石总镶托等级达到{0}开启）
	/// <summary>
	/// The count 8 is literal text and {0} is the level target.
	/// </summary>
	public const String EQUIP_GROWUP_APPEND_LIMIT = "(Enhance 8 equipment to{0}to activate)";//8个装备等级达到{0}开启
	public const String EQUIP_SUIT_TITLE = "[c7e8ef]Set property[-]";//套装属性

	#endregion

	#region 装备强化
	public const String FORGE_GROWUP_SUCCEED = "Mounting success";//镶嵌成功
	public const String FORGE_MAKESUIT_SUCCEED = "Divine Refine success";//装备锻成功
	/// <summary>
	/// {0} appears twice, so one argument fills both spots: Format(FORGE_MAKESUIT_TIP_1, "Angel
	/// Heart") puts "Angel Heart" at the start and again after the first comma.
	/// </summary>
	public const String FORGE_MAKESUIT_TIP_1 = "{0}insufficient amount,{0}, through decomposing orange, red equipment to get, confirm to proceed the stage and get equipment?";//{0}数量不足
	/// <summary>
	/// {0} is followed by a literal percent sign, so the argument is the bare number: 30 gives
	/// 'return 30%'. FORGE_MAGIC_TIP below has the same shape.
	/// </summary>
	public const String FORGE_MAKESUIT_TIP = "Tips: Divine refine this equipment will consume all Angel Hearts, when it devours, it will return {0}%, rest assured.";
	public const string FORGE_MAGIC_TIP = "Tips: Refine this equipment will consume all Refine Stone, when it devours, it will return {0}%, rest assured.";
	public const String FORGE_SMELTING_SUCCEED = "Dismantle success";//装备分解成功
	public const String FORGE_GROWUP_EQUIP = "Please select equipment to enhance";//请放入要强化的装备
	#endregion

	#region 装备镶嵌

	/// <summary>
	/// One argument, the diamond cost; the comma and question mark are full-width.
	/// </summary>
	public const String OPEN_SLOT_CONFIRM = "Require[77e8ef]{0}[-]diamond(s) to unlock，confirm unlock？";//需要消耗[77e8ef]{0}[-]钻石，确定开启吗？
	public const String OPEN_SLOT_FAIL = "Not enough Diamonds, fail to open";//钻石不足，开启失败
	public const String OPEN_SLOT_SUCCESS = "Successfully unlock Gem slot";//开启成功
	/// <summary>
	/// The \n puts 'unlocked' on a second line: Format(OPEN_SLOT_EXPEND, 20) yields "20Diamonds"
	/// then "unlocked".
	/// </summary>
	public const String OPEN_SLOT_EXPEND = "{0}Diamonds\nunlocked";//消耗{0}钻石\n开启
	/// <summary>
	/// LOCK_TIP has a trailing space and no tag, while LOCK_TIP_2 is the tagged form of the same
	/// word.
	/// </summary>
	public const String LOCK_TIP = "Locked ";//未开启
	public const String LOCK_TIP_2 = "[7eadb8]Locked[-]";//未开启
	public const String EQUIP_NO_INLAY = "[7eadb8]No Mount[-]";//未镶嵌
	public const String ITEM_SLOT_NONE = "No extra Gem Slot on the equipment";//该装备没有额外宝石槽
	public const String Inlay_STONE_SUCCESS = "Gem Mounting success";//宝石镶嵌成功
	/// <summary>
	/// Ends with a colon and has no placeholder.
	/// </summary>
	public const String INLAY_TIP = "Different equipment can only mount specific gem. Gem that can mount on this equipment is:"; //不同装备只可镶嵌不同宝石，本装备可镶嵌：
	public const String Remove_STONE_SUCCESS = "Gem Remove success";//移除宝石成功
	public const String STONE_MAKE_ERROR_BEST = "The gem has reached its highest quality.";//该宝石已达到最高品质
	#endregion

	#region 宝石合成

	/// <summary>
	/// Three arguments: {0} the count in its own run, {1} the source item right after it, and {2}
	/// the result; the outer run closes after {2}. Format(ITEM_MERGE_TIP_2, 3, "Gem", "Big Gem")
	/// gives "[7eadb8]Every[2fdcd6]3[-]Gemcan combine 1Big Gem[-]".
	/// </summary>
	public const String ITEM_MERGE_TIP_2 = "[7eadb8]Every[2fdcd6]{0}[-]{1}can combine 1{2}[-]";//每[2fdcd6]{0}[-]个{1}可合成一个{2}[-]
	/// <summary>
	/// Two arguments: {0} the batch count in highlight color and {1} the item name after it.
	/// </summary>
	public const String AUTO_MAKE_NO_EXPEND = "[7eadb8]Current batch combine [2fdcd6]{0} [-] {1}[-]";//当前批量合成数量[2fdcd6]{0} [-]{1}[-]
	/// <summary>
	/// Three arguments: {0} the abrasive stones spent, {1} the batch count and {2} the item name.
	/// AUTO_MAKE_NO_EXPEND above has the same layout without the cost.
	/// </summary>
	public const String AUTO_MAKE_NEED_EXPEND = "[7eadb8]Current spend[2fdcd6] {0} [-]abrasive to batch combine [2fdcd6]{1} [-]{2}[-]";//当前消耗[2fdcd6]{0} [-]个研磨石批量合成[2fdcd6]{1} [-]{2}[-]
	/// <summary>
	/// Same text as Mercen_Quality_Error, Mercen_Loyalty_Error, Mercen_Resonance5, Shop_Tips_BuyNum
	/// and Guild_AltarDonation_Error2, each a separate constant; {0} is the thing that is short.
	/// </summary>
	public const String MATERIAL_LACK = "{0}Not enough.";//{0} 数量不足
	public const string Smelting_Equip_Select_Tip = "There is enhanced or mounted equipment in your selection, confirm add it to equipment tray?";//强化条包含强化等级或宝石镶嵌的装备，是否确定添加到综合强化栏内
	/// <summary>
	/// Two arguments: {0} the item name, then ' *' and {1} the count in highlight color.
	/// </summary>
	public const String ITEM_NUM_TIP = "[7eadb8]Bag remain {0} *[2fdcd6]{1}[-][-]";
	public const String GEM_MAKE_SUCCESS = "Combine success，receive{0}gem(s)";//合成成功，获得{0}个宝石
	/// <summary>
	/// Two arguments: {0} the count and {1} the gem name inside 【】. GEM_AUTO_MERGE_SUCCESS uses the
	/// same layout without the word Gem.
	/// </summary>
	public const String GEM_AUTO_MAKE_SUCCESS = "Batch combine success,gain [2fdcd6]{0} [-]【{1}】Gem";//批量合成成功，获得[2fdcd6]{0} [-]个【{1}】
	/// <summary>
	/// The minimum 3 is literal text inside a color run, not a placeholder.
	/// </summary>
	public const String GEM_MAKE_LESS = "Minumum require[77e8ef]3[-]to combine";//合成数量不能小于3
	/// <summary>
	/// {0} the minimum count and {1} the item name, in that order.
	/// </summary>
	public const String ITEM_MERGE_LESS = "At least[c7e8ef]{0}[-]{1}to combine";//至少要[c7e8ef]{0}[-]个{1}才能合成
	public const String ITEM_MERGE_SUCCESS = "Combine success,gain{0}";//合成成功，获得{0}
	public const String GEM_AUTO_MERGE_SUCCESS = "Batch combine success,gain [2fdcd6]{0} [-]【{1}】";//批量合成成功，获得[2fdcd6]{0} [-]个【{1}】
	/// <summary>
	/// NO_MATERIAL takes the item name as {0}; NO_MATERIAL1 has no placeholder.
	/// </summary>
	public const String NO_MATERIAL = "Out of {0}";//{0}不足
	public const String NO_MATERIAL1 = "Out of stock";//{0}不足
	#endregion
   
	#region 材料的使用
	public const String Growup_EquipConfirm1 = "There is high quality material equipment in your selection, confirm to continue?";//强化条包含好装备,是否继续？
	public const String Growup_EquipConfirm2 = "There is gem mounted material equipment in your selection, confirm to continue?";//强化条包含镶嵌座子的装备,是否继续？
	/// <summary>
	/// {0} is the maximum number of material items.
	/// </summary>
	public const String Growup_Material_Max = "Maximum select[77e8ef]{0}[-]material equipment";//超出上限[77e8ef]{0}[-]个装备
	/// <summary>
	/// {0} is the job name, inside one color run together with 'Require'.
	/// </summary>
	public const String Equip_UnDress_Tip = "[77e8ef]Require{0}job[-]";// {0}必须脱掉才可使用
	#endregion

	#region 试炼之地
	/// <summary>
	/// {0} is the diamond cost, and no other argument is used.
	/// </summary>
	public const String SHILIAN_OPENENDLESS_TIP = "Dear player, do you want to spend[77e8ef]{0}[-]diamonds to unlock Endless mode of Training Ground.";//玩家，您确定需要花费[77e8ef]{0}[-]钻石开启试炼无尽模式
	/// <summary>
	/// Two arguments: {0} the difficulty name at the very start and {1} the required level in
	/// highlight color.
	/// </summary>
	public const String SHILIAN_ENTERFAIL_LEVEL = "{0}Difficulty only player with Level[77e8ef]{1}[-]are able to enter.";//难度的地图 玩家需达到[77e8ef]{1}[-]级才能进入
	public const String SHILIAN_ENTERFAIL_MERCENNUM = "You don't have any mercenary, please recruit mercenary";//您没有雇佣任何雇佣兵，请先雇佣
	public const String SHILIAN_ENTERFAIL_COUNT = "You have reached the Entering limit for today";//每天可进入试炼之地次数上限为[77e8ef]{0}[-],您今天已经全部领取了
	/// <summary>
	/// One argument, the energy needed for an entry.
	/// </summary>
	public const String SHILIAN_ENTERFAIL_SP = "Not enough Energy[77e8ef]{0}[-]，unable to enter";//进入试炼之地每次需要[77e8ef]{0}[-]体力，您当前的体力不足
	/// <summary>
	/// One argument, the diamond cost of one extra entry.
	/// </summary>
	public const String SHILIAN_ENTER_BUY = "You have finished Free entry ticket for today, confirm spend[77e8ef]{0}[-]diamond(s) to enter once？";//您今天的免费进入次数已经用完，是否花费[77e8ef]{0}[-]钻石免费进入一次
	public const String SHILIAN_ENTER_CHANGEMERCEN = "Confirm change mercenary for battle?";//您确定要更换出战雇佣兵？
	public const String SHILIAN_ENTER_MERCENCOUNT = "You haven't place mercenary for battle";//您还没有设置出战雇佣兵
	/// <summary>
	/// Format(SHILIAN_BO_EXP, 4) gives "Wave4".
	/// </summary>
	public const String SHILIAN_BO_EXP = "Wave{0}";//波{0}
	public const String SHILIAN_ENDLESS_ERROR = "Spend[77e8ef]{0}[-]Diamonds for Endless mode";//{0}开启无尽
	public const String Shilian_Endless_Over = "Endless mode completed";//无尽模式已完成

	public const String SHILIAN_SHENFU_INJUREDDAM = "Seal stones is getting attack, please protect your seal stones.";//正在受到攻击,保护好你方枫之封印
	/// <summary>
	/// {0} is the number of seconds before the monster leaves.
	/// </summary>
	public const String SHILIAN_NEXTSPECIALMONSTER = "Treasure Dragon appeared, if it wasn't killed in{0}second(s), the Treasure Dragon will disappear!";//出现宝龙,在{0}秒内不击杀将消失!
	public const String SHILIAN_CLEARSPECIALMONSTER = "Countdown ended, Treasure Dragon disappeared";//倒记时已结束,宝龙已消失
	public const String SHILIAN_BUYMAXTIPS = "Remaining Training Ground for today has finished"; //今日可购买剩余试炼次数已上限
	/// <summary>
	/// {0} is the VIP level, joined to 'VIP' inside the color run.
	/// </summary>
	public const String SHILIAN_BUYMAXTIPS1 = "[77e8ef]VIP{0}[-]can purchase entry ticket";//可购[77e8ef]{0}[-]次数
	public const String SHILIAN_BUYERROR = "You still have enough entry ticket, no need to purchase yet";//还没有使用完全部进入次数，不能购买
	/// <summary>
	/// {0} follows 'removed' with no space.
	/// </summary>
	public const String SHILIAN_REMOVEMERCEN = "Mercenary removed{0}";//移除了雇佣{0}
	public const String SHILIAN_BUYBACK = "Successfully purchase Training Ground entry ticket";//购买成功
	public const String SHILIAN_SHENFUDEAD = "Frozen divine rune is broken"; //冰封封印被破坏，请尽快更换美姬
	public const String SHILIAN_CLEARSKILLCD_ERROR1 = "Diamonds insufficient!";//钻石不足！
	/// <summary>
	/// Two arguments: {0} the diamond cost and {1} placed before 'skill', both in the same
	/// highlight color.
	/// </summary>
	public const String SHILIAN_CLEARSKILLCD = "[7eadb5]Spend [2fdcd6]{0}[-] diamonds to release[2fdcd6]{1}[-] skill[-]";//您确定消耗[2fdcd6]{0}[-]钻石释放[2fdcd6]{1}[-]技能吗
	/// <summary>
	/// Same cost-first layout, with {1} placed before 'wave'.
	/// </summary>
	public const String SHILIAN_CLEARSKIPCD = "[7eadb5]Spend [2fdcd6]{0}[-] diamonds to skip[2fdcd6]{1}[-]wave[-]";//您确定消耗[2fdcd6]{0}[-]钻石跳过[2fdcd6]{1}[-]波怪
	public const String SHILIAN_CLEARSKILLCDNUMOVER = "Spend diamonds to release [2fdcd6]{0}[-] skill finished";//今日使用消耗钻石放大招的[2fdcd6]{0}[-]次数已全部用完
	/// <summary>
	/// One argument, the wave that has to be reached before skipping is allowed.
	/// </summary>
	public const String SHILIAN_SKIPMAXGROUPERROR1 = "[7eadb5]Highest wave not yet reached[2fdcd6]{0}[-], cannot skip[-]";//当前难度最高打到[2fdcd6]{0}[-]波,目前不能跳过
	public const String SHILIAN_SKIPMAXGROUPERROR2 = "Skipped wave, cannot skip again";//跳到最高波数不能再跳
	public const string shilian_EndlessTips = "Suggest to unlock endless mode";//建议尽早开启无尽难度

	#endregion

	#region 试炼战斗界面

	/// <summary>
	/// ShiLian_Type1 to ShiLian_Type3 already include the 【】 brackets in their text.
	/// </summary>
	public const String ShiLian_Type1 = "【Normal】";
	public const String ShiLian_Type2 = "【Elite】";
	public const String ShiLian_Type3 = "【Hero】";
	/// <summary>
	/// Three arguments: {0} stamina, then {1}/{2} as two counts.
	/// </summary>
	public const String ShiLian_Tili = "Stamina:{0} Times {1}/{2}";//Tili:{0}    次数  {1}/{2}
	public const String ShiLian_Level1 = "level to unlock";
	/// <summary>
	/// Two levels form a range: Format(ShiLian_Level2, 10, 20) gives "Level10-20".
	/// </summary>
	public const String ShiLian_Level2 = "Level{0}-{1}";//Lv{0}-Lv{1}
	/// <summary>
	/// Two arguments shown as {0} / {1} kills.
	/// </summary>
	public const String ShiLian_Progress = "[7eadb8]Kill Puppet[-] [c7e8ef]( {0} [2EDBD5]/[-] {1} )";//击杀傀儡兽[c7e8ef]( {0} [2EDBD5]/[-] {1} )[-]
	public const String ShiLian_RewardExp = "Lots of EXP";//大量经验值
	public const String ShiLian_LimitsName = "{0}mode";
	/// <summary>
	/// One argument, the minimum level; ShiLian_LimitsDesc2 below takes a lower and an upper level
	/// instead.
	/// </summary>
	public const String ShiLian_LimitsDesc1 = "[7eadb8]Limited to players of  Lv. [c7e8ef]{0}and above[-] to enter";//只有等级达到[c7e8ef]{0}[-]级以上玩家能进入
	public const String ShiLian_LimitsDesc2 = "[7eadb8]Limited to players of Lv. [c7e8ef]{0}[-] - Lv. [c7e8ef]{1}[-] to enter";//只有等级达到[c7e8ef]{0}[-] - [c7e8ef]{1}[-]级玩家能进入
	public const String ShiLian_Title1 = "and higher";//以上
	/// <summary>
	/// {0} is the number of skipped waves.
	/// </summary>
	public const String ShiLian_Title2 = "[c7e8ef]Skipped wave: [2fdcd6]{0}";
	/// <summary>
	/// {0} is the wave number between 'No.' and 'wave rewards'.
	/// </summary>
	public const String ShiLian_Title3 = "[c7e8ef]No. [2fdcd6]{0}[-] wave rewards";//第[2fdcd6]{0}[-]波奖励
	/// <summary>
	/// ShiLian_ProMaxGroup and ShiLian_ProNextGroup hold identical text, yet they are separate
	/// constants.
	/// </summary>
	public const String ShiLian_ProMaxGroup = "[7eadb8]{0} [c7e8ef]wave";
	public const String ShiLian_ProGroupName = "[7eadb8]Currently Wave[c7e8ef]{0}[-]";
	public const String ShiLian_ProNextGroup = "[7eadb8]{0} [c7e8ef]wave";//第{0} 波
	public const String ShiLian_ProRoundExp = "[7eadb8]Rewards for Wave[c7e8ef]{0}[-]";//第{0} 波奖励
	/// <summary>
	/// {0} is the number of waves skipped.
	/// </summary>
	public const String ShiLian_SkillSkip1 = "[c7e8ef]Skip previous[2fdcd6]{0}[-]wave";//跳过本难度[2fdcd6]{0}[-]波
	public const String ShiLian_SkillSkip2 = "[7eadb8]Skip[-]";//跳过
	public const String SHILIAN_label1 = "Usable";

	#endregion

	#region 公用
	public const String NO_OPEN = "Locked!";  //未开启
	public const String common_win = "Victory";//胜利
	public const String common_lose = "Fail";//失败
	public const String common_timeout = "Overtime";//超时
	public const String common_draw = "Tie";//平局
	public const String common_fightOver = "Battle end";//战斗结束
	public const String common_FightSettlement = "Battle result";//战斗结算
	/// <summary>
	/// {0} is the number of seconds before closing.
	/// </summary>
	public const String common_WAIT = "Another[77e8ef]{0}[-]seconds to closing";//[77e8ef]{0}[-]秒后退出
	public const String common_day = "Day";//天
	public const String common_TenThousand = "Million";//万
	public const String common_Thousand = "Thousand";//000
	public const String common_HundredMillion = "Billion";//亿
	public const String common_People = "people";//人
	public const String common_GuildPlace = "Job";//职位
	public const String common_ming = "Name";//名
	public const String common_btn_Inset = "Gem Mounting";//宝石镶嵌
	public const String common_btn_Compound = "Gem Combination";//宝石合成
	public const String common_btn_Hammer = "Enhance Equipment";//装备强化
	public const String common_btn_Profile = "My Guild";//公会总览
	public const String common_btn_CreateGuilds = "Create Guild";//创建公会
	public const String common_btn_GuildAltar = "Guild Altar";//公会祭坛
	public const String common_btn_GuildShop = "Guild Shop";//公会商店
	public const String common_btn_GuildWelfare = "Guild Benefit";//公会福利
	public const String common_btn_LianYuMiJing = "Uncharted Hell";
	public const String common_btn_Zhanbeiwuzi = "Prepare military material";//准备战备物资
	public const String common_btn_Jianshedating = "Construction Hall";//建设大厅
	public const String common_btn_JingjichangShop = "Arena Shop";//商店
	public const String common_btn_MoJingShop = "Crystal Shop";//商店
	public const String common_btn_LimitTimeShopWindow = "Limited store"; //限时商店
	/// <summary>
	/// Bare element words. The longer '... Element' forms used by ELEMENT_NAMES are the
	/// Property_Name_ELMENT_* constants further down.
	/// </summary>
	public const String common_elment_fire = "Fire";//火
	public const String common_elment_thunder = "Thunder";//雷
	public const String common_elment_poison = "Poison";//毒
	public const String common_elment_light = "Light";//光
	public const String common_elment_ice = "Water";//水
	public const String common_elment_wind = "Wind";//风
	public const String common_Gold = "Gold";//铜币
	public const String common_Daimond = "Diamonds";//钻石	
	public const String common_Honor = "Honour rate";//荣誉
	public const String common_Money = "Currency rate";//现金
	public const String common_GuildMoney = "Tribute"; //公会贡献
	/// <summary>
	/// Same text as Scene_Name_ShiLianZhiDi and HKUIItemFromWindow_Tip_23, each a separate
	/// constant.
	/// </summary>
	public const String common_ModuleNameShiLian = "Training Ground";     //试炼之地
	public const String common_ModuleNameLadder = "Ladder Arena";
	public const String common_ModuleNameDungeon = "Dungeon";//副本
	
	// 结算界面
	public const String common_Grade_Integral = "Points : "; //积分
	/// <summary>
	/// The result labels end with ' : ' and have no placeholder: appending 120 to
	/// common_Grade_Progress gives "Progress : 120". common_Grade_Integral1 repeats the Points
	/// label.
	/// </summary>
	public const String common_Grade_Progress = "Progress : "; //战纪
	public const String common_Grade_Ranking = "Survival Ranking : "; //生存排名
	public const String common_Grade_KillNum = "Total Killed : "; //击杀数量
	public const String common_Grade_Integral1 = "Points : ";

	/// <summary>
	/// Two percentage arguments, each followed by a literal %: Format(Grade_SuitPlus, 10, 20) gives
	/// "[c7e8ef]Gold Bonus Package [2fdcd6]10%[-] EXP [2fdcd6]20%[-]".
	/// </summary>
	public const String Grade_SuitPlus = "[c7e8ef]Gold Bonus Package [2fdcd6]{0}%[-] EXP [2fdcd6]{1}%[-]";//豪华卡加成
	/// <summary>
	/// One percentage argument followed by %.
	/// </summary>
	public const String Grade_QueRomit = "[c7e8ef]Mello Chamber BUFF Bonus EXP [2fdcd6]{0}%[-]";//阙结gaincrit增加经验
	/// <summary>
	/// Same two-percentage layout as Grade_SuitPlus, for the guild bonus.
	/// </summary>
	public const String Grade_GuildPlus = "[c7e8ef]Gold Bonus for Guild occupy stage [2fdcd6]{0}%[-] EXP[2fdcd6]{1}%[-]";//公会gaincrit加成
	/// <summary>
	/// Grade_ShiLian0 to Grade_ShiLian6 end with an opening [2fdcd6] tag and have no placeholder:
	/// appending 500 gives "[c7e8ef]Difficulty EXP : [2fdcd6]500".
	/// </summary>
	public const String Grade_ShiLian0 = "[c7e8ef]Difficulty EXP : [2fdcd6]"; //难度加成
	public const String Grade_ShiLian1 = "[c7e8ef]Challenge EXP : [2fdcd6]"; //挑战加成
			
	/// <summary>
	/// Grade_ShiLian2, Grade_ShiLian4 and Grade_ShiLian6 hold identical text as separate constants.
	/// </summary>
	public const String Grade_ShiLian2 = "[c7e8ef]EXP Reward : [2fdcd6]"; //经验奖励
	public const String Grade_ShiLian3 = "[c7e8ef]Phase Target : [2fdcd6]"; //阶段目标
	public const String Grade_ShiLian4 = "[c7e8ef]EXP Reward : [2fdcd6]"; //经验奖励
	public const String Grade_ShiLian5 = "[c7e8ef]Refresh Record : [2fdcd6]"; // 刷新纪录
	public const String Grade_ShiLian6 = "[c7e8ef]EXP Reward : [2fdcd6]"; // 经验奖励
	public const String Grade_Ranking1 = "[7eadb8]Congratulations! Your ranking remain[-]"; // 恭喜您!生存排名保持
	/// <summary>
	/// Two arguments: {0} the new rank and {1} how many places were gained.
	/// </summary>
	public const String Grade_Ranking2 = "[7eadb8]Congratulations! Your ranking increase to No. [2fdcd6]{0}[-] You moved [2fdcd6]{1}[-]rank[-]in this challenge"; // 恭喜您！生存排名提升至[2fdcd6]{0}[-],本次排名上升[2fdcd6]{1}[-]位!
	public const String Grade_Title1 = "Battle Time : ";//战斗时间
	/// <summary>
	/// Grade_Title2 also serves as the initial value of the static field WB_JiangLi_Tips near the
	/// end of the class.
	/// </summary>
	public const String Grade_Title2 = "Rewards" ;//奖励
	public const String Grade_Title3 = "Raid" ;//讨伐战报
	public const String Grade_Title4 = "Rating" ;//战斗评级

	/// <summary>
	/// Same text as SHILIAN_ENTERFAIL_MERCENNUM.
	/// </summary>
	public const String Mercen_OpenWindowError = "You don't have any mercenary, please recruit mercenary";//您还没有招募过雇佣兵
    /// <summary>
    /// {0} is the maximum count, and the '!' follows the closing tag.
    /// </summary>
    public const String Mercen_Material_Max = "Maximum select[77e8ef]{0}[-]material mercenary!";//放入雇佣兵超出上限[77e8ef]{0}[-]个
    public const String Mercen_Material_Error = "There is high star grade mercenary in your selection, confirm to continue?";//强化条中包含大于[22dfe8]C[-]星的雇佣兵，确定继续吗？
    public const String Mercen_Material_Error1 = "There is mercenary with 1 star and above in your selection, confirm to continue?";//强化条中包含升过[22dfe8]1[-]星的雇佣兵，确定继续吗？
    public const String Mercen_No_Material = "No suitable material mercenary to select!";// 没有合适的素材雇佣兵可放入！
    public const String Mercen_Tunshi_SUCCEED = "Level Up success";//强化成功
    public const String Mercen_Tunshi_SelectError = "No suitable mercenary to level up";//请先选择要基可强化的雇佣兵
    public const String Mercen_Tunshi_SelectError1 = "No compatible mercenary or the mercenary is being used, please level up these mercenary manually.";//没有素材可用于强化，或素材已在出战中，请手动添加
    public const String Mercen_Star_Max = "Mercenary star grade is full, unable to upgrade";//星级已升满，不能升级
    public const String Mercen_Quality_Error = "{0}Not enough.";//{0} 不足
    /// <summary>
    /// Mercen_BuyPostion and Mercen_BuyPostion1 both take only the diamond cost.
    /// </summary>
    public const String Mercen_BuyPostion = "Confirm spend[77e8ef]{0}[-]diamond(s) to unlock?";//是否消耗[77e8ef]{0}[-]钻石开启当前雇佣兵位置？
	public const String Mercen_BuyPostion1 = "Need to spend[77e8ef]{0}[-]diamond(s) to unlock";//需要消耗[77e8ef]{0}[-]钻石开启
	public const String Mercen_BuyPostion2 = "Please open mercenary battle slot in sequence";//请按照顺序依次开启
    public const String Mercen_Remind = "You have remaining Free Recruit!";//您有免费进入次数可使用
    public const String Mercen_UpgradeHalo_Back = "Mercenary Halo Level Up Success";//雇佣兵光环提升成功
    public const String Mercen_UpgradeSpell_Back = "Mercenary Skill Level Up Success";//雇佣兵技能提升成功
    public const String Mercen_GoFight_Error = "Unable to put same mercenary in battle";//出战位置上不能有相同的雇佣
    public const String Mercen_Loyalty_Error = "{0}Not enough.";//{0} 不足
    public const string Mercen_Loyalty_Error1 = "You have reached the Mercenary Stamina limit";  // 您的雇佣兵忠诚度已达上限
    /// <summary>
    /// Puts {0} after the words, unlike the '{0}Not enough.' family, which puts it before.
    /// </summary>
    public const String Mercen_Num_Error = "Not enough{0}";//{0} 不足
    public const String Mercen_Num_Error1 = "Not enough Skill point";//技能点不足
    public const String Mercen_Num_Error2 = "Wrong material mercenary entry ticket, please try again";//素材雇佣兵进入礼券有误，请重试
    public const String Mercen_Num_Error3 = "Not enough Material mercenary";//素材雇佣兵不足
    public const String Mercen_Num_Error4 = "Skill level cannot exceed mercenary level";//技能等级不能大于雇佣兵等级
    public const String Mercen_Skill_GetSkillStrone = "No Skill Gem in bag"; // 雇佣兵技能水晶 //你还没有雇佣兵技能材料
    public const String Mercen_SkillStone_Error = "Failed to use Skill Gem"; // 雇佣兵技能水晶装载失败
    public const String Mercen_Quality_SUCCEED = "Star Upgrade Success";//升星成功
    public const String Mercen_List_Dungon = "Mercenary was set";//雇佣兵已经上阵
    /// <summary>
    /// Two arguments: {0} the item and {1} what it is equipped on; neither has a tag.
    /// </summary>
    public const String Mercen_Material_Confirm1 = "{0} was equipped in{1} , used as consumable material to be removed, confirm to add？";//强化条中装备中的[ffffff]{0}[-]可在，{1}装备时直接转移，确定添加吗？
	/// <summary>
	/// One argument, with 'Grade A' as fixed text.
	/// </summary>
	public const String Mercen_Material_Confirm2 = "{0} Quality is higher that Grade A, confirm to add?";//强化条包含[ffffff]{0}[-]品质大于[ffffff]A级[-]的雇佣兵，确定添加吗
	/// <summary>
	/// {0} the item and {1} the star count.
	/// </summary>
	public const String Mercen_Material_Confirm3 = "{0} larger than{1}star, confirm to add?";// 强化条包含[ffffff]{0}[-]大于[ffffff]{1}[-]星的雇佣兵,确定添加吗
    /// <summary>
    /// {0} the amount and {1} the currency name touch with nothing between them:
    /// Format(Mercen_Halo_ChangeTip, 50, "Diamonds") gives "Confirm spend[77e8ef]50[-]Diamondsto
    /// randomly change ...".
    /// </summary>
    public const string Mercen_Halo_ChangeTip = "Confirm spend[77e8ef]{0}[-]{1}to randomly change current halo to a new[77e8ef]1[-]grade halo.";	
    public const string Mercen_UpStarSameTypeNum = "No same Material Mercenary"; // 没有同类材料雇佣兵
    public const string Mercen_UpStarGetList = "Not enough auto add mercenary, please manual add";// 材料不足,请手动添加
    public const string Mercen_UpStarHaveMercenNum = "No Material Mercenary needed in this Star Upgrade";// 该雇佣兵不需要材料雇佣兵
    /// <summary>
    /// Mercen_UpStarLevelError and Mercen_UpGradeError state the same rule; the second adds 'unable
    /// to add'.
    /// </summary>
    public const string Mercen_UpStarLevelError = "Mercenary Level should not higher than Character Level";// 雇佣兵等级不能高过角色等级
    public const string Mercen_UpGradeNum = "No mercenary and EXP gem";// 没有雇佣兵和经验宝石
    public const string Mercen_UpGradeError1 = "Not enough auto add mercenary, please manual add";// 材料不足,请手动添加
    public const string Mercen_UpGradeError = "Mercenary Level should not higher than Character Level, unable to add";// 雇佣兵等级不能高过角色等级，无法添加
    
	public const String MercenHun_OpenWindowError = "No mercenary soul now, recruit now";//您还没有获得灵魂，请从召唤兽界面处召唤
    public const String MercenHun_HeCheng_Error = "Mercenary Soul not enough";//雇佣兵灵魂不足
    public const string Mercen_Qipao_Tips = "New mercenary added";//新雇佣兵加入
    public const string MercenHun_Qipao_Tips = "Combine new mercenary";//合成雇佣兵
    /// <summary>
    /// Two arguments: {0} the attribute name in default color and {1} a percentage followed by a
    /// literal %.
    /// </summary>
    public const string Mercen_Resonance1 = "{0}{1}%  [7eadb8]'s property added to main role[-]"; // 提升主角[7eadb8]{0}[-]{1}%
    public const string Mercen_Resonance2 = "[ff0000] reached max level [-]"; // 已满级
    /// <summary>
    /// Two arguments: a percentage, then a level inside parentheses.
    /// </summary>
    public const string Mercen_Resonance3 = "{0}%  ( {1} lv )";  // 已满级
    /// <summary>
    /// One argument, the percentage.
    /// </summary>
    public const string Mercen_Resonance4 = "{0}%  ( Full level )"; // 已满级
    public const string Mercen_Resonance5 = "{0}Not enough.";//{0} 不足
    /// <summary>
    /// Ends with an opening parenthesis and spaces and has one argument. Mercen_Resonance7 has one
    /// argument and ends with the closing parenthesis.
    /// </summary>
    public const string Mercen_Resonance6 = "[7eadb8]resonance  [2fdcd6]{0}[-]%  (  "; //共鸣提升[2fdcd6]{0}[-]%  当前已达到 +      
    public const string Mercen_Resonance7 = "[2fdcd6]+{0}[-] [7eadb8])";
    public const string Mercen_Resonance8 = "reached max level"; // 已满级

    public const String Mercen_Recruit_Succeed = "Recruit mercenary successfully {0}!";//恭喜您雇佣了{0}
    public const String Mercen_Recruit_Tip = "Please recruit mercenary!";//请招募雇佣兵！
	/// <summary>
	/// {0} follows 'golds' with no space, and the comma is full-width.
	/// </summary>
	public const String Mercen_Recruit_Error1 = "Out of golds{0}，unable to recruit"; // 金币不足{0}，无法招募
	public const String Mercen_Recruit_Error2 = "Out of diamonds{0}，unable to recruit"; // 钻石不足{0}，无法招募
	/// <summary>
	/// {0} is the gold cost.
	/// </summary>
	public const String Mercen_Recruit_Gold = "Confirm spend[77e8ef]{0}[-]golds to Normal Recruit?";//确定花费[77e8ef]{0}[-]金币进行普通招募吗？
	/// <summary>
	/// {0} the diamond cost and {1} placed just before the full-width question mark.
	/// </summary>
	public const String Mercen_Recruit_Diamond = "Confirm spend[77e8ef]{0}[-]diamonds to{1}？";//确定花费[77e8ef]{0}[-]钻石进行{1}吗？

	//神圣招募
	public const String Mercen_Recruit_Diamond1 = "Epic Recruit";
	//传说召唤10次
	public const String Mercen_Recruit_Diamond2 = "Epic Recruit x 10";
    /// <summary>
    /// The wide gap between label and value is a run of spaces inside the constant.
    /// </summary>
    public const String Mercen_Loyalty = "Vitality value      {0}"; //忠诚度：{0}
    /// <summary>
    /// {0} is the cost of a random halo, and the whole sentence is one color run.
    /// </summary>
    public const String Mercen_HaloDesc = "[5B7276]No halo now, please spend{0}to get a halo randomly.[-]"; //当前没有光环，请花费{0}进行光环随机。
    /// <summary>
    /// Same text as Mercen_SkillMaxLevel, as a separate constant.
    /// </summary>
    public const String Mercen_NextLevelDes= "[5B7276]Next effect: Reached maximum level[-]"; //下一效果：等级已满
    public const String Mercen_NoHave = "[C6E7EE]Temporary no halo[-]"; //暂时没有光环
    /// <summary>
    /// {0} is the number of same mercenaries needed.
    /// </summary>
    public const String Mercen_MercenNum1 = "[7eadb8]need [c7e8ef]{0}[-] same mercenary to star upgrade"; // 需要[c7e8ef]{0}[-]个同类雇佣兵才可升星
    /// <summary>
    /// Three arguments, the third used as a color code: [{2}] becomes a tag once formatted, so {2}
    /// must be a bare hex color. Format(Mercen_MercenNum2, 2, 5, "2fdcd6") yields "[7eadb8]Added[-]
    /// [2fdcd6]2[-][2fdcd6] / [-][7eadb8]5[-]".
    /// </summary>
    public const String Mercen_MercenNum2 = "[7eadb8]Added[-]   [{2}]{0}[-][2fdcd6] / [-][7eadb8]{1}[-]";// 已添加   [{2}]{0}[-][2fdcd6] / [-][7eadb8]{1}[-]
    /// <summary>
    /// Mercen_JinJie1 and Mercen_JinJie2 end with a line break; Mercen_JinJie3 does not.
    /// </summary>
    public const String Mercen_JinJie1 = "HP Growth\n"; // 生命加成
    public const String Mercen_JinJie2 = "ATK Gowth\n"; // 攻击加成
    public const String Mercen_JinJie3 = "DEF Increased"; // 防御加成
    public const String Mercen_FightType1 = "In Battle"; //  出战中
    public const String Mercen_FightType2 = "In use"; //  已使用
    /// <summary>
    /// One argument, the level needed.
    /// </summary>
    public const String Mercen_FightOpen = "[7eadb8]Lv. [c7e8ef]{0}[-] unlock"; //[7eadb8]lv[c7e8ef]{0}[-]开启
    public const String Mercen_FightChangeLabel1 = "Add mercenary to battle"; // 添加雇佣兵进入战斗
    public const String Mercen_FightChangeLabel2 = "Place Mercenary"; // 设置出战雇佣兵
    /// <summary>
    /// Three arguments: {0} a value after '+', {1} the level and {2} an extra percentage; the
    /// full-width parentheses are literal text.
    /// </summary>
    public const String Mercen_FightGS = "[2fdcd6]+{0}[-][7eadb8]（Lv [c7e8ef]{1}[-]additional [2fdcd6]{2}[-]%）[-]"; // [2fdcd6]+{0}[-][7eadb8]（lv [c7e8ef]{1}[-]已开启额外加成[2fdcd6]{2}[-]%）[-]
    
    /// <summary>
    /// {0} is the count of recruits before the stated class.
    /// </summary>
    public const String Mercen_RecruitPuTong1 = "[2fdcd6]{0}[-] [c7e8ef]Times more to get [7eadb8]S Class[-] Mercenary"; // [2fdcd6]{0}[-]次必得[7eadb8]s级[-]雇佣兵
    public const String Mercen_RecruitPuTong2 = "[c7e8ef]No free entry ticket left for today"; // 今日已免费用完
    /// <summary>
    /// Three arguments: {0} a leading value, then {1}/{2}. Mercen_RecruitShenSheng1 holds identical
    /// text.
    /// </summary>
    public const String Mercen_RecruitPuTong3 = "[2fdcd6]{0}[-]  [c7e8ef]Free Recruit ({1}[2fdcd6]/[-]{2})"; // [c7e8ef]今日免费（{0}[2fdcd6]/[-]{1}）
    /// <summary>
    /// Two arguments shown as {0}/{1}.
    /// </summary>
    public const String Mercen_RecruitPuTong4 = "[c7e8ef]Free ({0}[2fdcd6]/[-]{1})"; // [c7e8ef]今日免费（{0}[2fdcd6]/[-]{1}）
    public const String Mercen_RecruitShenSheng1 = "[2fdcd6]{0}[-]  [c7e8ef]Free Recruit ({1}[2fdcd6]/[-]{2})"; // [c7e8ef]今日免费（{0}[2fdcd6]/[-]{1}）
    public const String Mercen_RecruitShenSheng2 = "[c7e8ef]Free this time ({0}[2fdcd6]/[-]{1})"; // 本日免费（{0}[2fdcd6]/[-]{1}）
    
    public const String Mercen_SkillMaxLevel = "[5B7276]Next effect: Reached maximum level[-]"; // 下一效果：已达技能最大等级
    public const String Mercen_Win1 = "Mercenary"; //雇佣兵
    public const String Mercen_Win2 = "Mercenary Soul"; // 雇佣兵之魂
    public const String Mercen_Win3 = "Stars upgrade"; // 升星
    public const String Mercen_Win4 = "Level Up"; // 强化
    public const String Mercen_Win5 = "Battle"; // 战斗
    public const String Mercen_Win6 = "resonance cultivation "; // 共鸣培养
    public const String Mercen_NextSkillName = "Star-up to learn skill"; // 升星解锁技能
    /// <summary>
    /// The \n breaks the description into two lines, and the leading space on the second line is
    /// part of the text.
    /// </summary>
    public const String Mercen_noSkillDes = "[5F7379]Merc star-up can unlock skill.\n may also use collection scroll to unlock directly"; // 升星解锁技能，也可以通过图鉴道具直接解锁
    
    #endregion

	#region 限时促销
	public const string NoXianshitehuiItem = "Currently no promotion available, please check again later";//当前没有可购买商品，请稍后再来
	/// <summary>
	/// {0} is the closing time text in highlight color.
	/// </summary>
	public const string XianshitehuiCloseTime = "This promotion tab at [2fdcd6]{0}[-] will be closed";//此时段促销将会在[2fdcd6]{0}[-]关闭
	public const string ShopZhekou = "Off";//打折
	/// <summary>
	/// Has a trailing space after the question mark.
	/// </summary>
	public const string xianshitehui_dialog = "If you select single purchase, you'll lose this bundle purhase eligibility. Confirm to purchase? ";//是否确定选择单项购买(选择单项购买，无法再购买此捆绑组合)
	public const string xianshitehui_packBuyOver = "Purchased successfully";//购买成功
	/// <summary>
	/// Starts with '%' and has no placeholder, so a number goes in front: "30" +
	/// xianshitehui_Discount gives "30% Offer Bundle".
	/// </summary>
	public const string xianshitehui_Discount = "% Offer Bundle";//礼包
	public const string xianshitehui_yuanjia = "Original Price";//原价
	public const string xianshitehui_xianjia = "Current price";//现价
	#endregion

	#region 坐骑
	public const String stage = "Grade";//阶
	public const String maxStage = "Max grade";
	public const String MountTitle1 = "Mount";//坐骑
	public const String MountTitle2 = "Mount advance";//坐骑进阶
	public const String MountGetTitle = "Congratulation, you have receive";//恭喜获得
	public const String MountUpStageBackTitle = "Congrats for successful advance";//恭喜进阶成功
	public const String Mount_Compose_Error = "Insufficient mount shards, unable to combine";//碎片不足，无法合成
	public const String Mount_UpStage_Error = "Insufficient mount shards, unable to advance";//碎片不足，无法进阶
	public const String Mount_Decompose_Error = "No dismantlable shard";//该坐骑没有可分解碎片
	/// <summary>
	/// {0} is the resource that is short.
	/// </summary>
	public const String Mount_UpGrade_Error1 = "Insufficient {0}, unable to upgrade";//{0}不足，无法升级
	public const String Mount_UpGrade_Error2 = "Mount max Lv. reached, unable to upgrade";//本阶级别已满，无法再次升级
	/// <summary>
	/// Mount_Up_Tip and Mount_Down_tip are verbs with no placeholder.
	/// </summary>
	public const String Mount_Up_Tip = "Rode";//骑乘了
	public const String Mount_Down_tip = "Dismount";//卸下了
	public const String Mount_guizeshuoming = "Rules";//规则说明
	public const String Mount_zuoqishuxing = "Mount Attributes";//坐骑属性
	public const String Mount_zidongshengji = "Auto-upgrade";//自动升级
	public const String Mount_chengqi = "Ride";//乘骑
	public const String Mount_xiama = "Dismount";//下马
	public const String Mount_jinjie = "Advance";//进阶
	public const String Mount_hecheng = "Combine";//合成
	public const String Mount_fenjie = "Dismantle";//分解
	public const String Mount_jixu = "Touch anywhere to continue";//点击任意处继续
	public const String Mount_jineng = "Skill";//技能
	public const String Mount_weihuode = "Not received";//未获得
	public const String Mount_shadoumeiyou = "Currently no mount gained";//当前还没有坐骑哦~
	/// <summary>
	/// Long plain sentence with no placeholders.
	/// </summary>
	public const String Mount_tip = "Tip: All mounts share the Lv. Advance attri. of all mounts are added onto the character at the same time no matter riding or not. Valid in battle."; //提示：所有坐骑共享阶位等级属性,所有坐骑阶位等级属性同时都会加在角色身上,无论是否正在骑乘,战斗生效.
	public const String Mount_zuoqishengming = "Mount HP";//坐骑生命
	public const String Mount_zuoqigongji = "Mount ATK";//坐骑攻击
	public const String Mount_zuoqifangyu = "Mount DEF";//坐骑防御
	public const String Mount_ad_title = "New Mount";//获得新坐骑

	#endregion

	#region 商城
	public const string Shop_Tips_BuyNum = "{0}Not enough.";//{0}不足
	/// <summary>
	/// {0} goes inside 【】, full-width brackets that are literal text.
	/// </summary>
	public const string Shop_Tips_BuySuccess = "Successfully purchase【{0}】!";//成功兑换【{0}】
	public const string Shop_Tips_ListNull = "Locked";//次数到了才能购买
	/// <summary>
	/// Two arguments written back to back inside one color run: {0} the amount and {1} the
	/// currency.
	/// </summary>
	public const string GuldShop_Refresh = "Confirm spend[77e8ef]{0}{1}[-]to spend"; //消耗[77e8ef]{0}{1}进行刷新
	public const string GuildShop_RefreshNum = "Remaining Auto Refresh for today is finished";//已到达今日免费次数
	public const string Shop_Jingji_QiPaoTips = "Can purchase new equipment";//角色可更换装备
	public const string Shop_Guild_QiPaoTips = "Can purchase new item";//角色可购买新物品
	public const string ShopBuyOver = "Sold Out";//已抢购完

	// 1级开启
	public const string ShopTitle1 = "Sell at level";//{0}级开启
	// 热销
	public const string ShopSale1 = "[c7e8ef]Hot selling[-]";//[c7e8ef]热销[-]
	// 推荐
	public const string ShopSale2 = "[003333]Recommend[-]";//[003333]推荐[-]

	//猎魂者商会
	public const string LieHun_Shop_Title = "Berserker Shop";
	//暗影监察使盟局
	public const string AnYing_Shop_Title = "Assassin Shop";
	//魔物研究会
	public const string MoWu_Shop_Title = "Wizard Shop";
	//限时商店
	public const string LIMITTIMESHOP_TIP = "[7eadb8]Shop (Limit)event closing countdown[2fdcd6]";//限时商店活动持续时间：
	//魔晶之石说明
	public const string MOJINGSHOP_TIP = "[7eadb8]{0}cannot sell rings and chain, list can be scrolled up and down[-]";//{0}无法购买戒指和项链，上下拉取滚动列表
	//竞技场商店说明
	public const string JINGJICHANGSHOP_TIP = "[7eadb8]when the equipment bought in Arena Shop been sold or devoured [2fdcd6]30%[-]honor rate can be refund .[-]";//竞技场商店购买的装备被卖出或被吞噬时候,可以返还[2fdcd6]30%[-]的荣誉点提示
	#endregion

	#region 血刑之地
	/// <summary>
	/// {0} is the start time text.
	/// </summary>
	public const String HuntKill_Open = "Field battle event starts at: {0}";//血刑之地即将开启，在{0}点开启比赛
	/// <summary>
	/// {0} is the stamina required.
	/// </summary>
	public const String HuntKillMatch_Error = "Out of Stamina{0}point unable to join event";//体力不足[2FDCD6]{0}[-]点，无法加入活动
	public const String HuntKill_TimeOver = "Chamber survive time finish, all players in the chamber die ";//生存时间结束,房间内人全死了
	/// <summary>
	/// {0} sits inside the inner [c7e8ef] run that opens right after [7eadb8].
	/// </summary>
	public const String HuntKill_Victory = "[7eadb8][c7e8ef]{0}[-] win in the end to become King of Hunter！";//[2fdcd6]{0}[-]的击杀数率先达到要求,夺得血刑之地之王！
	public const String HuntKill_OpenTips = "Hunterfield unlock";//血刑之地开启
	/// <summary>
	/// Two arguments inside full-width parentheses, each in its own highlight run.
	/// </summary>
	public const String HuntKill_KillAward = "[7eadb8]（[c7e8ef]{0}[-]Kill[c7e8ef]{1}[-], gain kill rewards）";//（结束时积累了[2fdcd6]{0}[-]个终结，获得杀敌奖励）
	// X号大厅
	public const String HuntKill_LieShaRoom = "Hunter chamber {0}";//猎杀大厅 {0}
	public const String HuntKill_KillNum1 = "First Kill complete";//首杀完成
	/// <summary>
	/// HuntKill_KillNum2 carries a trailing space; the other kill-streak texts do not.
	/// </summary>
	public const String HuntKill_KillNum2 = "Double Kill complete ";//双杀
	public const String HuntKill_KillNum3 = "Triple Kill complete";//三杀
	public const String HuntKill_KillNum4 = "Mega Kill complete";//超神
	public const String HuntKill_KillNum5 = "Rampage complete";//大杀特杀
	public const String HuntKill_KillNum6 = "Match in control";//比赛得控制
	/// <summary>
	/// HuntKill_Win1, HuntKill_Win4 and HuntKill_AimTips2 share the same text.
	/// </summary>
	public const String HuntKill_Win1 = "Hunterfield";//血刑之地
	public const String HuntKill_Win2 = "Field Ranking";//生存排名
	public const String HuntKill_Win3 = "History";//终结历史
	public const String HuntKill_Win4 = "Hunterfield";//猎杀大厅
	public const String HuntKill_Ranking = "[2fdcd6]{0}[-][c7e8ef] times [-]";//[2fdcd6]{0}[-][c7e8ef]连击 [-]
	// 血刑之地页签
	public const String HuntKill_AimTips1 = ", enter Hunterfield";//，进入血刑之地
	public const String HuntKill_AimTips2 = "Hunterfield";//血刑之地
	/// <summary>
	/// HuntKill_AimTips1 and HuntKill_AimTips3 start with a comma and a space, so each reads as a
	/// continuation of whatever precedes it.
	/// </summary>
	public const String HuntKill_AimTips3 = ", become King of field";//，拿下最多击杀
	/// <summary>
	/// The \n splits venue and target onto two lines; one argument, the venue name.
	/// </summary>
	public const String HuntKill_RoomAim1 = "[7eadb8]Venue：[c7e8ef]{0}[-]\nTarget：[c7e8ef]Defeat Arena Keeper, enter paragon arena";//场地：[c7e8ef]{0}[-]\n目标：[c7e8ef]击杀守卫，进入竞技场[-]
	/// <summary>
	/// Two arguments: {0} the venue and {1} text after 'Defeat everyone'.
	/// </summary>
	public const String HuntKill_RoomAim2 = "[7eadb8]Venue：[c7e8ef]{0}[-]\nTarget：[c7e8ef]Defeat everyone {1}";//场地：[c7e8ef]{0}[-]\n目标：[c7e8ef]击杀 {1} 人数最多[-]
	public const String HuntKill_Wait = "{0} seconds enter Hunterfield";//{0}秒后进入血刑之地
	/// <summary>
	/// {0} is the chamber number after 'Chamber'.
	/// </summary>
	public const String HuntKill_RoomName1 = "[c7e8ef]Chamber[-] {0}";//[c7e8ef] 第 [-] {0} [c7e8ef] 房间[-]
	public const String HuntKill_RoomName2 = "[c7e8ef] Hunterfield [-]";//[c7e8ef] 血刑之地[-]
	/// <summary>
	/// HuntKill_FightWait and HuntKill_FightStart repeat FIGHT_COUNT_DOWN and FIGHT_BEGIN.
	/// </summary>
	public const String HuntKill_FightWait = "Battle countdown{0}second(s)";//倒计时{0}秒
	public const String HuntKill_FightStart = "Start Battle";//战斗开始

	#endregion

	#region 公会
	public const String Guild_HuiZhang = "Guild Leader";  //会长
	public const String Guild_FuHuiZhang = "Deputy Leader";  //副会长
	public const String Guild_YuanLao = "Elder";  //元老
	public const String Guild_NeiWuZhang = "Interior Minister";  //内务长
	public const String Guild_BingTuanZhang = "Commander";  //兵团长
	public const String Guild_HuiYuan = "Member";  //团员
	
	public const String Guild_JoinType1 = "Free to join";  //自由加入
	public const String Guild_JoinType2 = "Register to join";  //登记加入
	public const String Guild_JoinType3 = "Reject everyone";  //全体拒绝

	/// <summary>
	/// The level numbers in Guild_LimitGrade2 to Guild_LimitGrade6 are literal text, not
	/// placeholders.
	/// </summary>
	public const String Guild_LimitGrade1 = "No Limit";  //无限制
	public const String Guild_LimitGrade2 = "Level 20";  //20级
	public const String Guild_LimitGrade3 = "Level 30";//级
	public const String Guild_LimitGrade4 = "Level 40";//级
	public const String Guild_LimitGrade5 = "Level 50";//级
	public const String Guild_LimitGrade6 = "Level 60";//级
	/// <summary>
	/// Two arguments: {0} is inserted as a color tag and {1} is the text it colors.
	/// Format(Guild_LimitGradeTile1, "2fdcd6", 30) gives "[c7e8ef]Role reached Lv.[2fdcd6]30[-]".
	/// </summary>
	public const String Guild_LimitGradeTile1 = "[c7e8ef]Role reached Lv.[{0}]{1}[-]";//角色达到[c7e8ef]等级[{0}]{1}[-]
	/// <summary>
	/// One argument, the level, after two spaces.
	/// </summary>
	public const String Guild_LimitGradeTile2 = "[7eadb8]Role reached  Lv.[c7e8ef]{0}"; //角色达到等级[c7e8ef]{0}
	
	public const String Guild_JoinTitle = "Application requirement : ";

	//公会界面
	public const String Guild_ResetLevel_MaxLevel = "[7eadb8]Last Clear Stage: Stage  [2fdcd6]{0}[-] ";//最高通关难度：[2fdcd6]{0}[-] 阶
	/// <summary>
	/// Line breaks split the text into three lines and {0} is the reset hour.
	/// Guild_ResetLevel_ReghtDesc has the same shape with '3 stages' instead of '1 stage'.
	/// </summary>
	public const String Guild_ResetLevel_LeftDesc = "[7eadb8]Daily [2fdcd6]{0}[-] reset to\n challenge 1 stage before\n the record highest stage";//每天[2fdcd6]{0}[-]点重置到挑战记录最高的前1阶难度
	public const String Guild_ResetLevel_ReghtDesc = "[7eadb8]Daily [2fdcd6]{0}[-] reset to\n challenge 3 stages before\n the record highest stage";//每天[2fdcd6]{0}[-]点重置到挑战记录最高的前3阶难度
	public const String Guild_ResetLevel_Type1 = "Normal reset done";//普通重置到难度已完成
	public const String Guild_ResetLevel_Type2 = "Super reset done";//超级重置到难度已完成
	/// <summary>
	/// Format(Guild_ResetLevel_Level, 4) gives "Stage4".
	/// </summary>
	public const String Guild_ResetLevel_Level = "Stage{0}";//难度{0}阶
	public const String Guild_ResetLevel_KillOpen = "Kill{0}to open";//击杀{0}后开启
	/// <summary>
	/// Two arguments shown as {0} / {1}.
	/// </summary>
	public const String Guild_ResetLevel_KillProgress = "[c7e8ef]Kill progress {0} [2fdcd6]/[-] {1}";//[c7e8ef]击杀进度 {0} [2fdcd6]/[-] {1}
	public const String Guild_Team_FightNum = "[c7e8ef]Challenge times : [2fdcd6]{0}";//[c7e8ef]挑战次数 : [2fdcd6]{0}
	public const String Guild_Team_RankingType1 = "[7eadb8]Not yet join";//[7eadb8]未上榜
	/// <summary>
	/// {0} is the rank number, followed by two trailing spaces.
	/// </summary>
	public const String Guild_Team_RankingType2 = "[7eadb8]No. [2fdcd6]{0}[-]  ";//[7eadb8]{0}[-]
	public const String Guild_Team_RankingType3 = "[7eadb8]Not ranked";//[7eadb8]未参加排名
	/// <summary>
	/// Guild_TeamGuildType1, Guild_TeamTypeName2, common_btn_LianYuMiJing and
	/// Scene_Name_LianYuMiJing all hold 'Uncharted Hell'.
	/// </summary>
	public const String Guild_TeamGuildType1 = "Uncharted Hell";//地狱魔境
	public const String Guild_TeamGuildType2 = "Guild team";//公会组队
	public const String Guild_TeamNoHero1 = "No friend to invite";//没有好友可以邀请！
	public const String Guild_TeamNoHero2 = "No Guild member to invite";//没有公会成员可以邀请！
	public const String Guild_TeamNoHero22 = "You have no guild";//没有公会可以邀请！
	public const String Guild_TeamNoHero3 = "There is no recent contacts to invite";//没有最近联系人可以邀请！
	public const String Guild_TeamNoHero4 = "There is no players to invite";//没有玩家可以挑战！
	public const String Guild_TeamTypeName1 = "Titan War";//泰坦远征
	public const String Guild_TeamTypeName2 = "Uncharted Hell";//地狱魔境
	public const String Guild_TeamTypeName3 = "Time lapse";//时空裂缝
	public const String Guild_TeamTypeNamedefault = "Create team";//创建队伍
	public const String Guild_TeamBuffActivate1 = "Activated";//已激活
	public const String Guild_TeamBuffActivate2 = "Not activate";//未激活
	/// <summary>
	/// Ends with a comma and a space; {0} is the count.
	/// </summary>
	public const String Guild_TeamAward1 = "Current Rewards growth:  [2fdcd6]{0}[-] time(s), ";//当前奖励提升次数[2fdcd6]{0}[-]次，
	/// <summary>
	/// Two counts: {0} for 2-person and {1} for 3-person teams.
	/// </summary>
	public const String Guild_TeamAward2 = "2 people team [2fdcd6]{0}[-] time(s) rewards, 3 people team [2fdcd6]{1}[-] time(s) rewards";//2人奖励[2fdcd6]{0}[-]次 3人奖励[2fdcd6]{1}[-]次
	//公会组队
	public const String Guild_TeamInvite1 = "World Request";//世界邀请
	public const String Guild_TeamInvite2 = "Guild Request";//公会邀请
	//组队界面
	public const String Guild_EnterType1 = "Registered";//已申请
	public const String Guild_EnterType2 = "Reject";//拒绝
	public const String Guild_EnterType3 = "Full";//已满
	public const String Guild_EnterType4 = "Join";//加入
	//公会详情
	public const String Guild_Deatil_Exit1 = "Dismiss";//解散
	public const String Guild_Deatil_Exit2 = "Quit";//退出
	//组队
	public const String Guild_ModuleName = "Guild";//公会
	public const String Guild_CreateWinTitle = "Create Guild";//创建公会
	public const String Guild_JoinWinTitle = "Join Guild";//加入公会
	public const String Guild_WinTtile1 = "Details";//详情
	public const String Guild_WinTtile2 = "Verify";//审核
	public const String Guild_WinTtile3 = "Diary";//日志
	public const String Guild_WinTtile4 = "Guild List";//公会列表
	
	public const String Guild_Title1 = "Guild member limit";//公会人数
	//捐赠
	public const String Guild_DonationName = "[7eadb8]Donor：[c7c8ef]{0}";//捐赠者：[c7c8ef]{0}
	/// <summary>
	/// {0} is the number of hours, in its own run.
	/// </summary>
	public const String Guild_DonationTime = "[7eadb8]Time left：In [c7c8ef]{0}[-]hours(s)";//剩余时间：在[c7c8ef]{0}[-]小时内
	/// <summary>
	/// Two arguments shown as {0}/{1}.
	/// </summary>
	public const String Guild_DonationHaveNum = "[7eadb8]Obtained：[c7c8ef]{0}/{1}";//已获取：[c7c8ef]{0}/{1}
	/// <summary>
	/// Three arguments: {2} becomes a color tag, so it must be a bare hex code, and {0}/{1} are
	/// shown in that color.
	/// </summary>
	public const String Guild_DonationFatigue = "[7eadb8]Donation Energy Rate：[{2}]{0}/{1}[-]";//捐赠体力比：[{2}]{0}/{1}[-]

	//离线效果
	public const String Guild_Offline = "[5E7279]Increase[2FDBD5]{0}[-]golds after offline[-]";//离线最大可获得[2FDBD5]{0}[-]额外铜币
	//公会商店
	public const String Guild_ShopByOver = "Sold Out";//已抢购完
	/// <summary>
	/// {0} is the guild level.
	/// </summary>
	public const String Guild_Shop1 = "Unlock at Guild Level{0}";//公会{0}级开启
	public const String Guild_Shop2 = "sell at Lv.{0}";//{0}级出售
	/// <summary>
	/// Two arguments: {0} the VIP level and {1} the refreshes left.
	/// </summary>
	public const String Guild_ShopVipByeNum = "[7eadb8]You are[2fdcd6]VIP{0}[-]，remain[c7e8ef]{1}[-]auto refresh";//您是[2fdcd6]VIP{0}[-]，还可[c7e8ef]{1}[-]次自动刷新
	//个人地狱魔境介绍
	public const String Guild_Boss_OpenTips = "Uncharted Hell Unlocked";//个人地狱魔境开启
	public const String GUILD_NAME_NONE = "No";//暂无
	public const String Guild_OpenWin_Error1 = "You have owned a guild.";//您已拥有公会
	public const String Guild_OpenWin_Error2 = "You don't have guild.";//您没有公会

	//创建公会
	public const String Guild_Create_Name1 = "Please fill in Guild name.";//请填写公会名称
	/// <summary>
	/// The limit 6 is literal text with no placeholder, so any argument passed to string.Format is
	/// ignored.
	/// </summary>
	public const String Guild_Create_Name2 = "Guild name maximum[77e8ef]6[-]characters";//公会名称不能超过[77e8ef]{0}[-]个字
	/// <summary>
	/// {0} is the requirement text placed between 'Require' and 'to'.
	/// </summary>
	public const String Guild_Create_Grade = "Require{0}to create guild";//需要{0}才可以创建公会
	public const String Guild_Create_Money = "Require[77e8ef]{0}[-]diamond(s) to create guild";

	//加入公会
	public const String Guild_GetList = "Temporary no Guild";//暂无公会
	
	public const String Guild_Join1 = "Registration sent, please wait the guild to confirm";//已发送申请，请等待公会确认
	public const String Guild_Join2 = "Register in progress";//申请中
	
	//公会详情
	public const String Guild_GetMemberList = "No member in Guild";//暂无公会成员

	//解散公会
	public const String Guild_Dissolution = "Do you want to dimiss the guild?";//您确定要解散公会吗？
	/// <summary>
	/// Guild_Dissolution_Tips and Guild_Dissolution_Tips1 hold the same text.
	/// </summary>
	public const String Guild_Dissolution_Tips = "Your guild has been dismissed";//您的公会已解散

	public const String Guild_Dissolution_Tips1 = "Your guild has been dismissed";//您的公会已被解散
	//踢出公会
	public const String Guild_Dissolution_Remove = "Confirm to kick{0}out of the guild";//您确定要将[c7e8ef]{0}[-]踢出公会吗?
	
	public const String Guild_Exit = "Confirm to quit the guild";//您确定要退出公会吗?

	public const String Guild_Donation = "Guild Donation success";//公会捐赠成功
	
	/// <summary>
	/// {0} is at the very start, before 'success'.
	/// </summary>
	public const String Guild_Donation1 = "{0}success Guild Donation";//您已经对[c7e8ef]{0}[-]公会成功捐赠
	
	public const String Guild_Remove1 = "Successfully kicked";//踢人成功
	
	public const String Guild_Remove2 = "You have been kicked out from the guild by the admin";//您已被管理员踢出公会了

	public const String Guild_UpGrade = "Guild Level Up";//公会升级成功
	public const String Guild_Shop = "Function Locked";//当前功能未开放
	
	public const String Guild_OfflineRewards = "New military resources sent to Guild";//新的军事资源已发放到公会仓库
	public const String Guild_ChangePlaceError = "Please choose job";//请选择职位
    
	/// <summary>
	/// {0} is the new job title, joined to 'to' with no space.
	/// </summary>
	public const String Guild_ChangePlace_Tips = "Your job has changed to{0}";//您的职位已经更改为{0}

	//公会福利
	public const String Guild_GetWelfareList = "Temporary no Guild Benefit";//暂时没有福利信息
	
	/// <summary>
	/// {0} is the lowest job allowed.
	/// </summary>
	public const String Guild_PlaceOperationError = "Only player with job{0}and above can operate this";//职位为{0}及{0}以上官员才可以操作
	
	/// <summary>
	/// {0} is the job, with no space on either side.
	/// </summary>
	public const String Guild_PlaceOperationError1 = "Only player with{0}job can operate this";//您没有操作的权限
	
	
	public const String Guild_PlaceOperationError2 = "Guild reached highest level";//公会等级已达到最高
	
	public const String Guild_ChangeError = "Unable to operate to yourself";//不能对自己操作
	
	public const String Guild_ChangeError1 = "You may operate member with lower job";//您只能操作比你低的官员
	public const String Guild_Receive_Back = "Receive success";//领取成功
	
	/// <summary>
	/// {0} is the open time after a full-width colon.
	/// </summary>
	public const String Guild_TeamWin_Open = "Uncharted Hell event open time：{0}";//点击按钮可开启地狱魔境  {0}点开启
	public const String Guild_NoEnterNum = "No more entry ticket now";//今日免费进入次数已用完
	//公会提交公会信息给到服务器 
	public const String Guild_ChangeNoticeError = "Please fill in Guild";//请填写公会信息

	//公会大厅升级
	public const String Guild_HallUpGradeError1 = "Not enough Guild EXP";//公会建设经验不足
	public const String Guild_HallUpGradeError2 = "Reached highest level ";//级别已达上限
	public const String Guild_HallUpGradeError3 = "Guild Benefit Level should be lesser than Guild Level";//公会福利级别不能超过公会主城级别
	//组队魔镜活动
	public const String Guild_TeamBoss_Error1 = "Event has been opened, unable to reset chapter";//活动开启后不能重置关卡
	public const String Guild_TeamBoss_Error2 = "Unlock when clear Stage 1";//难度开启需要通关后难度1
	public const String Guild_AltarDonation_Error1 = "Not enough Donation ";//贡献不足，无法捐赠
	public const String Guild_AltarDonation_Error2 = "{0}Not enough.";//{0}不足
	//公告栏
	public const String Guild_BossTimeOver = "Event ended.";//活动已结束
	/// <summary>
	/// Three arguments: {0} the diamond cost, {1} the VIP level and {2} the purchases left; the \n
	/// starts the VIP sentence on its own line.
	/// </summary>
	public const string GUILD_BOSS_BUYTIMES = "Confirm to purchase[77e8ef]{0}[-]diamonds to purchase Uncharted Hell challenge attempt?\nYou are[77e8ef]VIP{1}[-], still able to purchase[77e8ef]{2}[-]more times";//确定花费[77e8ef]{0}[-]钻石可以继续挑战地狱魔境，你是[77e8ef]VIP{1}[-], 今日可以再购买[77e8ef]{2}[-]次。
	/// <summary>
	/// Two arguments: {0} the inviter in one run and {1} the guild name between literal angle
	/// brackets.
	/// </summary>
	public const string GUILDLIST_INVITE_TIPS = "[7eadb8][c7e8ef]{0}[-]invited you to join[c7e8ef]<{1}>[-]Guild.Would you accept?"; // [c7e8ef]{0}[-]邀请您加入[c7e8ef]<{1}>[-]公会，是否加入

	//重置地狱魔镜
	public const string Guild_ResetLevel_Error = "Please select progress to reset";//请选择要重置的难度
	/// <summary>
	/// {0} is the stage the highest cleared stage must exceed; Guild_ResetLevel_Error2 states the
	/// same for the super reset.
	/// </summary>
	public const string Guild_ResetLevel_Error1 = "Highest cleared stage must be more than [2fdcd6]{0}[-] to normal reset";//最高难度需要大于[2fdcd6]{0}[-]才能普通重置
	public const string Guild_ResetLevel_Error2 = "Highest cleared stage must be more than [2fdcd6]{0}[-] to super reset";//最高难度需要大于[2fdcd6]{0}[-]才能超级重置
	/// <summary>
	/// Same text as Guild_HallUpGradeError1.
	/// </summary>
	public const string Guild_ResetLevel_Error3 = "Not enough Guild EXP";//公会建设经验不足
	public const string Guild_ResetLevel_Error4 = "Out of diamonds";//钻石不足
	
	public const string Guild_ResetLevel_Error5  = "You have normal reset the progress of Uncharted Hell boss，unable to reset again！";//您已经普通重置地狱炼魔不可重复操作
	public const string Guild_ResetLevel_Error6 = "You have super reset the progress of Uncharted Hell boss，unable to normal reset！";//您已经超级重置地狱魔境不可重复操作
	public const string Guild_ResetLevel_Error7 = "You have super reset the progress of Uncharted Hell boss，unable to reset again！";//您已经超级重置地狱魔境不可重复操作
	/// <summary>
	/// {0} is the guild EXP cost, and \n splits the question.
	/// </summary>
	public const string Guild_ResetNormal1  = "Spend[2fdcd6]{0}[-]Guild EXP to normal reset\n Uncharted Hell BOSS progress?";//消耗[2fdcd6]{0}[-]公会建设经验普通重置\n地狱魔境BOSS进度
	/// <summary>
	/// {0} is the diamond cost, and \n splits the question.
	/// </summary>
	public const string Guild_ResetSuper1 = "Spend[2fdcd6]{0}[-]Diamonds to super reset\n Uncharted Hell BOSS progress?";//消耗[2fdcd6]{0}[-]钻石超级重置\n  地狱魔境BOSS进度
	public const string Guild_ResetSuper2 = "You have normal reset the Uncharted Hell, confirm to spend\n[2fdcd6]{0}[-]diamonds to super reset Uncharted BOSS progress?";//您已经普通重置地狱魔境，是否继续消耗\n[2fdcd6]{0}[-]钻石超级重置地狱魔境BOSS进度

	//公会雇佣兵排版
	public const string Guild_MercenRankTips = "Feature locked，stay tuned！";//功能未开启，敬请期待！
	public const string Guild_MercenDonationError1 = "Unable to donate to your own mercenary";//自己雇佣兵不能捐赠给自己
	public const string Guild_MercenDonationError2 = "Donation amt is fulled"; //捐赠额度已满
	/// <summary>
	/// {0} is the item name.
	/// </summary>
	public const string Guild_MercenDonation_NoHave = "You don't have{0}，unable to donate";//你还没有此{0},无法捐赠此项
	public const string Guild_MercenDonation_NoHave1 = "You don't have this mercenary spirit，unable to donate";//您还没有此雇佣兵灵魂,无法捐赠此项
	public const string Guild_MercenDonation_Send = "in CD，please try again later";//发送CD中,请稍后再赠送
	public const string Guild_MercenDonation_SendError1 = "space insufficient，unable to donate this mercenary soul";//空间不足,无法捐赠此雇佣兵灵魂
	public const string Guild_MercenDonation_SendError2 = "Out of mercenary soul";//雇佣兵灵魂不足请从召唤兽界面处召唤
	/// <summary>
	/// Two arguments shown as {0} / {1}.
	/// </summary>
	public const string Guild_AltarDonationNum = "[7eadb8]able to donate[-] [c7e8ef]{0}[2fdcd6] / [-]{1} time";//可捐赠[c7e8ef]{0}[2fdcd6] / [-]{1}次
	
	// 详情
	public const string Npc_TaskName1 = "Main Quest";//主线任务
	public const string Npc_TaskName2 = "Sub Quest";//支线任务
	#endregion

	#region 好友聊天

	/// <summary>
	/// Same text as Tips_BuyMax and Translate_40.
	/// </summary>
	public const string VIPBUYNUMOVER = "You have reached Purchase limit for today.";//今日购买次数已用完
	public const string VIPBUYNUMERROR = "You are[2fdcd6]VIP{0}[-]，unable to purchase";//您是[2fdcd6]VIP{0}[-]，无法添加购买
	
	#endregion

	#region 组队

	public const string IN_TEAM_TIP = "You are in the team";//你已在队伍中！
	public const string IN_OTHER_TEAM_TIP = "You are in the other team";//你已在其他队伍中！
	public const string Team_Exit_Tips = "Confirm to quit the team and leave Team Page";//您确定要退出组队并离开组队界面
	/// <summary>
	/// Two arguments: {0} the inviter and {1} the team, each joined to the words around it.
	/// </summary>
	public const string HeroList_Invite_Tips = "{0}invited you to join{1}team，would you accept?";//[c7e8ef]{0}[-]邀请您加入{1}队伍，是否加入

	#endregion

	#region 泰坦远征

	/// <summary>
	/// Two arguments: {0} the diamond cost and {1} the purchases left.
	/// </summary>
	public const string TIMESPACE_BUYTIMES = "Confirm spend[77e8ef]{0}[-]diamonds to purchase Titan War entry ticket, you may purchase[77e8ef]{1}[-]time(s) more.";//确定消耗[77e8ef]{0}[-]钻石可以购买泰坦远征次数,您还可以购买[77e8ef]{1}[-]次。
	public const string ShiLian_BuyTimes = "Confirm spend[77e8ef]{0}[-]diamonds to purchase entry ticket for Training Ground，you may purchase[77e8ef]{1}[-]time(s) more";//消耗[77e8ef]{0}[-]个钻石购买试炼之地次数，今日还可购买[77e8ef]{1}次[-]
	/// <summary>
	/// Three arguments: {0} the cost, {1} the name of what is bought and {2} the purchases left.
	/// </summary>
	public const string Instance_Buytimes = "Confirm spend[77e8ef]{0}[-]diamonds to purchase entry ticket for{1}，you may purchase[77e8ef]{2}[-]time(s) more";//确定消耗[877e8ef]{0}[-]钻石购买{1}次数，您还可以购买[77e8ef]{2}[-]次。
	public const string TIMESPACE_CANTBUY = "Entry tickets remain, please use it up to prevent wasting";//您还有挑战次数，请使用剩余挑战次数进行挑战，以免浪费

	#endregion

	#region 面板提示

	public const string Net_wait = "Poor connection, connecting...";//网络延迟，正在重新连接...
	public const string Instance_Exit_Confirm = "You will lost all items and EXP that you received once you quit the stage. Confirm quit?";//离开将会什么奖励都得不到,确认离开
	/// <summary>
	/// {0} is the number of seconds.
	/// </summary>
	public const string INSTANCE_SHOW_GRADEWINDOW_TIP = "[77e8ef]{0}[-]second(s) left to the result page";//[77e8ef]{0}[-]秒后进入结算界面
	public const string EQUIP_MAGIC_DIAMOND_MISS = "Out of diamond, unable to refine";//锻魂钻石不足
	public const string EQUIP_MAGIC_SAVE_SUCCESS = "Refine property was changed and saved";//萃取属性已重置,并成功保存
	public const string EQUIP_MAGIC_NO_SAVE = "Refine property wasn't saved, confirm quit?";//当前萃取的属性还没有保存,确认退出?

	public const string REOPENLOGINFORSELECTWIN = "Confirm back to Log in page";//您确定要回到登录界面吗
	/// <summary>
	/// Three arguments with no separators: Format(BATHHOLYLIGHT, "Gold", 2, 5) gives "Total rewards
	/// Gold2/5 times".
	/// </summary>
	public const string BATHHOLYLIGHT = "Total rewards {0}{1}/{2} times";//共济奖励{0}{1}/{2}次
	#endregion

	#region 时空裂缝
	/// <summary>
	/// {0} is the number of minutes in its own run.
	/// </summary>
	public const string RIFT_scened = "[2fdcd6]{0}[-] [7eadb8]minutes[-]";//分钟
	public const string RIFT_DIFFICULTY_NAME1 = "Easy";//简单
	public const string RIFT_DIFFICULTY_NAME2 = "Normal";//普通
	public const string RIFT_DIFFICULTY_NAME3 = "Hard";//困难
	public const string RIFT_DIFFICULTY_NAME4 = "Expert";//专家
	public const string RIFT_DIFFICULTY_NAME5 = "Master";//大师
	public const string RIFT_DIFFICULTY_NAME6 = "Abyss";//深渊
	public const string RIFT_TITLE1 = "Time lapse";//时空裂缝
	public const string RIFT_TITLE2 = "Timelapse Team Up";//时空裂缝组队
	public const string RIFT_ENTER_ERROR1 = "Timelapse in challenge state, unable to join defence";//时空裂缝正处于挑战状态，不能加入防守
	public const string RIFT_ENTER_ERROR2 = "only leader can apply to defend";//您不是队长，只能队长申请防守
	public const string RIFT_ENTER_ERROR3 = "You have teamed，unable to join defend team";//您已经在队伍之中，不能加入防守队伍
	public const string RIFT_ENTER_ERROR4 = "no extra defend space";//防守队伍没有多余的防守位置
	public const string RIFT_ENTER_ERROR5 = "defend application has been sent，please waiting for leader approval";//防守申请已发，请等待队长确认
	public const string RIFT_ENTER_ERROR21 = "Timelapse currently doesn't have defence unit, can only join as defence";//时空裂缝目前没有防守队伍，只可以加入防守
	public const string RIFT_ENTER_ERROR22 = "Timelapse currently in challenge state, unable to challenge";//时空裂缝，目前已经处于挑战状态，无法挑战
	public const string RIFT_ENTER_ERROR23 = "only leader can initiate the challenge";//只有队长可以发起挑战
	public const string Lord_player_State1 = "[7eadb8]loading[-]";//[7eadb8]加载[-]
	public const string Lord_player_State2 = "[2fdcd6]completed[-]";//[2fdcd6]完成[-]
	public const string RiftGradeDesc1 = "Defend success";//防守成功!
	public const string RiftGradeDesc2 = "Defend failed";//防守失败!
	/// <summary>
	/// The \n splits the message into two lines.
	/// </summary>
	public const string RiftGradeDesc3 = "Successfully challenged\n and conquered Fissure, becoming the defence side"; //挑战成功\n攻破裂缝，成为防守方
	public const string RiftGradeDesc4 = "Challenge Failed";//挑战失败!
	/// <summary>
	/// {0} is the number of seconds; RiftCloseTime1 below uses the same shape.
	/// </summary>
	public const string RiftCloseTime = "after [2fdcd6]{0}[-] [7eadb8] seconds will auto return to main city[-]";//[2fdcd6]{0}[-][7eadb8]秒后自动回到主城
	public const string RiftCloseTime1 = "after [2fdcd6]{0}[-] [7eadb8] seconds will auto close interface[-]";//[2fdcd6]{0}[-]秒后界面关闭
	public const string RiftStatus1 = "Normal";//普通
	public const string RiftStatus2 = "challenging";//[e83232]挑战中[-]

	public const string Rift_liexidiaoluo = "Crack drops";   //裂隙掉落
	public const string Rift_fangshoujiangli = "DEF rewards";   //防守奖励
	public const string Rift_fangshoushijian = "Current DEF time";   //防守时间
	#endregion

	#region HKUIWindowsDescMgr

	public const String windesc_error1 = "description currently unavailable";	//暂无描述信息

	#endregion

	#region 限时商店,活动,Returnning Box，钻石Gift页面

	public const string Tips_TongGuanWaiting = "Dropped items haven't been picked up. Pick it up and proceed to Result page."; // 的东西没有拿，请点击拿取返回
	public const string Tips_BuyNotNeed = "Please use it up to prevent wasting."; //直接购买不需要使用就可以获得
	public const string Tips_BuyMax = "You have reached Purchase limit for today."; //已达到购买上限

	/// <summary>
	/// {0} is the VIP level; the sentence ends with a full-width stop.
	/// </summary>
	public const string Tips_BuyNeedVip = "You have reached today's purchase limit，[2FDCD6]VIP{0}[-]can increase purchase limit。"; //您已经超出每日购买上限，提高VIP{0}
	public const string ButtonTitle_CanGet = "Receive"; //可领取
	public const string ButtonTitle_CanBuy = "Purchase"; //可购买
	public const string ButtonTitle_HasGet = "Received"; //已领取
	public const string ButtonTitle_HasBuy = "Purchased"; //已购买
	public const string ButtonTitle_Unfinished = "Uncomplete"; //未完成
	public const string ButtonTitle_Finished = "Completed"; //已完成
	public const string ToggleTitle_Lock = "Locked"; //未解锁
	public const string ToggleTitle_UnLock = "unlocked"; //已解锁

	#endregion

	#region VipWindow

	/// <summary>
	/// Two arguments: {0} the diamonds still needed and {1} the next VIP level.
	/// </summary>
	public const string VipWindow_ToNextDes = "[7EADB8]Top up again[2FDCD6]{0}[-] diamonds to become [C7E8EF]VIP {1}"; //再充值[2FDCD6]{0}[-]钻石成为[C7E8EF]VIP {1}
	public const string VipWindow_MaxNextDes = "Reached highest level "; //等级已达最大
	public const string VipWindow_VipLevelLow = "current [C7E8EF]VIP level insufficient"; //当前[C7E8EF]VIP等级不够
	public const string VipWindow_DiamonLow = "Not enough Diamonds"; //钻石不足
	public const string YhlbWindow_ButtonTitle = "TopUp"; //充值
	public const string VipWindow_RechargeButton = "TopUp Now"; //立即充值
	#endregion

	#region 战斗结算界面
	public const string WorldBossGradeWindow_Sucess = "Challenge Success";//挑战成功
	public const string WorldBossEntryCountMiss = "Entry tickets for Titan War today is finished";//今日进入泰坦远征次数已用完,不能再次挑战
	/// <summary>
	/// Same text as RiftGradeDesc4 and UltimateChallenge_Fail.
	/// </summary>
	public const string WorldBossGradeWindow_UnSucess = "Challenge Failed";//挑战失败
	#endregion

	#region 解锁

	public const string Turned_SpellUnlockWindow = "New skill unlocked";//新的技能已解锁
	public const string Turned_ModelUnLockWindow_Title = "New deity unlocked";//开启了新的美姬
	public const string Turned_ModelUnLockWindow_Title_2 = "Increase permanently for character";//永久增加角色属性

	#endregion

	#region 阙结

	public const string QueRomit_BuyDiceTitle = "Remaining dices is finished. Purchase dice now or leave the instance."; //骰子已经用完,是否花费钻石购买骰子，或者离开副本？
	#endregion

	#region 爵位系统

	public const string Peerage_ButtonTips_Upgrade = "Class Upgrade"; //爵位升级
	public const string Peerage_ViewTitle = "Next Class"; //下一爵位
	public const string Peerage_ViewTitle_2 = "View Class";//[7EADB8]当前爵位
	public const string Peerage_ViewInfo = "No";//[7EADB8]晋升到此爵位所需的功勋值
	public const string Peerage_ViewDes = "[7EADB8]You are in higher class"; //[7EADB8]您已经达到了该爵位可以晋升的最高爵位
	#endregion

	#region 称号系统

	/// <summary>
	/// Two arguments: {0} days and {1} hours, each in its own run. TitleSurplusTimeDes_ByDay,
	/// _ByHours and _ByMinutes each carry a single unit.
	/// </summary>
	public const string TitleSurplusTimeDes = "[C7E8EF]Time remains[2FDCD6]{0}[-]day(s)[2FDCD6]{1}[-]hour(s)";//[C7E8EF]剩余时间[2FDCD6]{0}[-]天[2FDCD6]{1}[-]小时
	public const string TitleHasTimeDes = "[C7E8EF]Remain[2FDCD6]{0}[-]day(s)[2FDCD6]{1}[-]hour(s)"; //[C7E8EF]剩余[2FDCD6]{0}[-]天[2FDCD6]{1}[-]小时
	public const string TitleSurplusTimeDes_ByDay = "[C7E8EF]Time remains[2FDCD6]{0}[-]day(s)";//[C7E8EF]剩余时间[2FDCD6]{0}[-]天
	public const string TitleSurplusTimeDes_ByHours = "[2FDCD6]{0}[-]hour(s)";//[2FDCD6]{0}[-]小时
	public const string TitleSurplusTimeDes_ByMinutes = "[2FDCD6]{0}[-]minute(s)";//[2FDCD6]{0}[-]分钟
	public const string Title_Overdue = "[AA1236]Overdue";//已过期
	/// <summary>
	/// Same text as EQUIP_TIP_FASHION_FOREVER and ItemView_Tip_1.
	/// </summary>
	public const string Title_Forever = "Eternal";//永久
	public const string TitleButton_Setting_Show = "enable display";//开启显示
	public const string TitleButton_Setting_Property = "enable attribute";//开启属性加成
	public const string TitleButton_Cancel_Show = "Disable display";//取消显示
	public const string TitleButton_Cancel_Property = "Disable attribute";//取消属性加成

	#endregion

	#region 竞技场系统

	/// <summary>
	/// Three arguments in order: wins, draws and losses, each in its own run.
	/// </summary>
	public const string JingJiChang_FightLog = "[C7E8EF][2FDCD6]{0}[-] victory[2FDCD6]{1}[-] draw[2FDCD6]{2} [-] defeat";//战绩[2FDCD6]{0}[-]胜[2FDCD6]{1}[-]平[2FDCD6]{2}[-]负

	/// <summary>
	/// Two arguments: {0} points and {1} rank; the times 12:00 and 24:00 are fixed text.
	/// </summary>
	public const string JingJiChang_MyRankingInfo = "[7EADB8]My points[C7E8EF]{0}[-] My Rank[C7E8EF]{1}[-] everyday [2FDCD6]12:00[-] [2FDCD6]Calculate at 24:00[-]";//[7EADB8]我的积分[C7E8EF]{0}[-]我的排名[C7E8EF]{1}[-]每天[2FDCD6]12:00[-][2FDCD6]24:00[-]统计
	public const string JingJiChang_MyRankingHasNot = "Not Ranked";//未上榜
	public const string JingJiChang_Wait = "Waiting for opponent to enter";//等待对手进入
	public const string WindowTitle_JingJiChang = "Heroes Battle";//英雄对决
	public const string WindowTitle_JingJiChangRanking = "Heroes Battle Ranking";//英雄对决排行
	public const string WindowTitle_ShiLianRanking = "Training Ground Rank";//试练积分排行
	public const string WindowTitle_Normal_Ranking = "Rank";//排行
	public const string JingJiChang_RankingTitle = "Rewards of current ranking：";//当前排名奖励:
	public const string JingJiChang_RankingTitle_2 = "Rewards for Rank{0}：";//第{0}名奖励：
	public const string JingJiChang_DisConnect_Tips = "network connection is lost，pairing failed，please try again。";//网络连接丢失,匹配失败。请重新匹配！
	#endregion

	#region 阙结

	/// <summary>
	/// {0} is the count so far, and the goal 66 is fixed text.
	/// </summary>
	public const string QueRomitTitle_Dice666 = "[FFFFFF][7EADB8]Toss[C7E8EF]6[-]points of times([C7E8EF]{0}[2FDCD6]/[C7E8EF]66[-])";//掷出[C7E8EF]6[-]点的次数([C7E8EF]{0}[2FDCD6]/[C7E8EF]66[-])
	public const string QueRomitTitle_Dice666_2 = "[FFFFFF][7EADB8]Get Precious Title[C7E8EF]Lucky star"; //获得珍稀称号,幸运之星

	public const string QueRomitGamblingResultTitle = "Congratulations, you got it!";//恭喜玩家,获得赌博结果
	public const string QueRomitGamblingResultTitle_2 = "So sorry, it's wrong!";//很抱歉,玩家没有获得赌博结果
	public const string QueRomitGamblingResult = "[7EADB8]Current event[2FDCD6]{0}[-] will receive double rewards after completed the event"; //当前事件[2FDCD6]{0}[-]完成事件可获得双倍奖励
	public const string QueRomitGamblingResult_2 = "[7EADB8]Current event[2FDCD6]{0}[-]，we blocked the bad luck.";//当前事件[2FDCD6]{0}[-],梦决已为你挡掉瘟神之祸
	#endregion
	
	#region 英雄对决  //双人对战模式
	/// <summary>
	/// {0} is the other player's name.
	/// </summary>
	public const string JingJiChangInvitaionDialog = "[7EADB8][C7E8EF]{0}[-]Accept the battle request？";//[C7E8EF]{0}[-]接受你的对战请求！
	/// <summary>
	/// {0} is the number of seconds.
	/// </summary>
	public const string  CountDown = "[7EADB8][2FDCD6]{0}[-]seconds";//[2FDCD6]{0}[-]秒
	#endregion

	#region 玩法，元素界面

	public const string ElementWindowTitle_Boss = "Boss property";//BOSS属性
	public const string ElementWindowTitle_Mercen = "Mercenary property";//雇佣兵属性
	public const string ElementWindowTitle_Tunred = "Element details";//元素详情
	public const string Element_Suppress_Selected = "[7eadb8]Your current element property:[2fdcd6]{0}[-]";//你当前克制的元素属性:[2fdcd6]{0}[-]
	/// <summary>
	/// One argument; the \n puts the tap hint on its own line.
	/// </summary>
	public const string Element_Suppress_Tip = "[7eadb8](Deal[c7e8ef]{0}[-]Extra DMG to enemies with weakness attribute)[-]\n[7eadb8](Tap on icon at the right to change)[-]";//(对弱点属性为[c7e8ef]{0}[-]的敌人造成额外伤害,点击右边按钮更换克制元素[-]
	public const string Element_No_Suppress_Tip = "[7eadb8](Element Attribute hasn't equipped yet)[-]\n[7eadb8](Tap on icon at the right to change)[-]";//你还没有克制的元素属性!点击右边按钮更换克制元素
	public const string SomethingWindowTitle_Turned = "skill unlocked";//技能解锁
	public const string UltimateChallenge_Dialog = "3 continuous DMG will cause death, the higher the CP will get higher ranking, confirm to enter the challenge?";//连续受到[2FDCD6]3[-]次伤害会导致死亡,吃连击数越高排名越高,确定进入挑战?
    public const string UltimateChallenge_Window_HasNoPass = "not clear";//通过次数 : 未通关
	#endregion

	#region 玩法，美姬界面

    public const string TurnedWindow_Dialog_isSet = "Confirm to unlock current preview mode?[AA1236]\n(Unable to change after selection)";//是否确定要解锁当前预览的控件？[AA1236](选择后将无法更改)
    /// <summary>
    /// {0} is the slot number.
    /// </summary>
    public const string TurnedWindow_Center_Info = "[C7E8EF]Slot[2FDCD6]{0}[-]locked";//[C7E8EF]位置[2FDCD6]{0}[-]可以解锁
	#endregion

	#region 玩法，称号界面

	public const string TitleWindow_State_Property = "Element";//属性
	public const string TitleWidnow_State_Show = "display";//显示
	public const string TitleWindow_State_Both = "property▪display";//属性•显示

	#endregion

	#region 玩法

	public const string BianShengTip = "Select summon";//您确定戴上这个召唤兽?
	public const string WorldMap_Tip1 = "Chest";//宝箱
	#endregion

    #region HKShowTips

    public const string Dungeon_BattleNotice = "Somebody assault your dungeon！";//有玩家正在攻击你的地下城！
    public const string Dungeon_OutputTip1 = "Come and receive huge golds";//赶紧领取大量金币
    public const string Spell_UnlockTip1 = "New active skill unlocked"; //激活技能已解锁
    public const string Spell_UnlockTip2 = "New passive skill unlocked"; //被动技能已解锁
    public const string DungeonTip1 = "Reached limit of mercenary setup，upgrade dungeon level，can set up more mercenary！"; //地下城布置的雇佣兵已达到上限，提升地下城等级，可以布置更多雇佣兵！


    public const string Activity_Unopen = "Locked";//未开启
    public const string MoreStrongTip2 = "[7eadb8]Lv.[C7E8EF]{0}[-]Unlock[-]";//[7eadb8]lv[C7E8EF]{0}[-]开启
    /// <summary>
    /// {0} is the grade, at the very start.
    /// </summary>
    public const string MoreStrongTip1 = "[2FDCD6]{0}[-][7eadb8]grade of suggested ATK Power：[-]"; //[2FDCD6]{0}[-][7eadb8]阶推荐战力：[-]
    public const string LiveNessTip1 = "[7eadb8]current activeness   [C7E8EF]{0}[-][-]";//[7eadb8]当前活跃度[C7E8EF]{0}[-][-]
    public const string LiveNessTip2 = "Close";//关闭
    public const string LiveNessTip3 = "Receive";//领取
    public const string LiveNessTip4 = "Join";//参加
    public const string LiveNessTip5 = "Completed";//完成
    public const string Dungeon_addOutputPerTip1 = "[C7E8EF][2FDCD6]{0}[-]mercenary battle, golds increasing[-]";
    public const string Dungeon_addOutputPerTip2 = "[C7E8EF]Golds Increasing ：[-]";
    /// <summary>
    /// Dungeon_scoresRewardTip1 takes one rank, while Dungeon_scoresRewardTip2 takes a range
    /// {0}-{1}.
    /// </summary>
    public const string Dungeon_scoresRewardTip1 = "[C7E8EF]Rank [2FDCD6]{0}[-] can get reward：[-]";
    public const string Dungeon_scoresRewardTip2 = "[C7E8EF]Rank [2FDCD6]{0}-{1}[-] can get reward：[-]";
    public const string Dungeon_scoresRewardTip3 = "[C7E8EF]Current ranking rewards：No rewards[-]";
    public const string Dungeon_scoresRewardTip4 = "[C7E8EF]Current ranking rewards：";
    public const string Dungeon_scoreRewardTip5 = "Temporary no Point Rank data";
    public const string Dungeon_NoMessageTip = "Not available";
    /// <summary>
    /// Two arguments shown as {0}/{1} after the \n.
    /// </summary>
    public const string Dungeon_MatchTip = "Confirm to start player matching?\n Free chance[2FDCD6]{0}[-]/[2FDCD6]{1}[-]"; //确认开始玩家匹配?
    public const string Dungeon_MatchTip2 = "Free[2FDCD6]{0}[-]/[2FDCD6]{1}[-]times"; //免费次数[2FDCD6]{0}[-]/[2FDCD6]{1}[-]=次
    public const string Dungeon_MatchTip3 = "You have finished free pairing for today";//您今天的免费次数已用完
    public const string Instance_PassTip1 = "clear instance";
    public const string Instance_BestPassTip1 = "No data for Best Stage Clear";
    public const string MoRiTip5 = "Quick Pass";//快速通关
    public const string MoRiTip2 = "[C7E8EF][2FDCD6]Vip{0}[-]unlock quick pass[-]";//[C7E8EF][2FDCD6]Vip{0}[-]开启快速通关
    public const string MoRiTip3 = "Not enough entery ticketto instance！";//没有进入副本的次数！
    public const string MoRiTip4 = "Diamonds not enough, topup now？"; //钻石不足，充值？
    /// <summary>
    /// Two arguments: {0} the diamond cost and {1} the number of stages.
    /// </summary>
    public const string MoRi_Tip1 = "Spend[C7E8EF]{0}[-]diamonds launch quick pass to clear[C7E8EF]{1}[-]stage instantly?";//确定消耗[C7E8EF]{0}[-]钻石立即发动快速通关[C7E8EF]{1}[-]层使魔力逆转?
    public const string DungeonMatch_Tip1 = "No players paired now";//当前没有匹配到玩家
    public const string DungeonMessageTip1 = "Choose a label";//选择标签页
    public const string Instance_EnterNum = "No more enter to this stage today";//今日进入本关卡次数已到达上限
    public const string Dungeon_Match = "Out of diamonds，unable to pair target！";//没有足够的钻石，无法匹配目标雇佣兵！
    public const string Dungeon_NoDeployMercen = "No mercenary in this room"; //当前房间内没有雇佣兵

    #endregion

    #region 豪华卡,活动宣布期,成长基金一键领取

    public const string Activity_Open = "Event locked";//活动未开启   
    /// <summary>
    /// {0} is the day number; Carnival_GetReward_Frobidden_2 uses it the same way.
    /// </summary>
    public const string Carnival_GetReward_Frobidden_1 = "Log in on day{0} to claim"; //第{0}天登录可领取
    public const string Carnival_GetReward_Frobidden_2 = "Top up on day{0} to claim";//第{0}天充值达标可领取
    public const string QieCuo_Tip1 = "Select player in main city or other interface to start matching"; //请在主城或者其他界面选中玩家开始匹配(请先选中地图上的玩家) 
    public const string Activity_Fund_Vip_Limit = "player above VIP {0} able to buy.";//VIP{0}以上玩家才能购买
    /// <summary>
    /// {0} is the VIP level, and \n puts the question on its own line.
    /// </summary>
    public const string Activity_Fund_Vip_Limit_TIp_2 = "Event Requirement: Player with VIP {0} or above can purchase.\n Proceed to Top Up?";//活动期间玩家需VIP{0}以上玩家才能购买，是否前往充值？
    public const string Activity_Fund_Buy_Config = "sure to spend{0}diamonds to buy?";//确定花费{0}钻石购买？
    /// <summary>
    /// One argument, the amount, followed by a literal ' $'.
    /// </summary>
    public const string Activity_Tip_1 = "[7eadb8]Total Top up [c7e8ef]{0}[-] $ ,click to claim rewards[-]"; //[7eadb8]累计充值[c7e8ef]{0}[-]元,点击领取后可领取奖励[-]
    /// <summary>
    /// Two arguments shown as {0} / {1}, followed by ' $'.
    /// </summary>
    public const string Activity_Tip_2 = "[7eadb8]Total Top up [c7e8ef]{0}[2fdcd6] / [-]{1}[-] $,click to top up now[-]"; //[7eadb8]累计充值[c7e8ef]{0}[2fdcd6] / [-]{1}[-]元,点击前往充值[-]
    public const string Time_lose = "Expired"; //已失效

    #endregion

    #region 英雄对决界面

    public const string ProhibitOperation = "Not allowed to operate";//禁止操作
    
    #endregion

    #region 副本结算界面

    public const string Turn_Lock = "Deity locked"; //美姬未解锁

    #endregion
    
    #region UGkd -副本界面

    public const string Dungeon_NoBattleData = "No battle data"; //副本没有战报
    public const string Dungeon_NoOutputRankList = "No data for this dungeon";//副本没有积分排行榜
    public const string Dungeon_Name = "Dungeon";//副本
    public const string Instance_NoQuickAttack = "Purge ticket not enough";//没有添加扫荡卷
    public const string Instance_NoTiliValue = "Not enough Energy";//没有足够的体力
    
    #endregion

    #region 背包

    public const string Package_Lack = "Bag is full, please clear！";//背包已满请清理！
    
    #endregion

    #region 副本详情面板

    public const string Instance_Default = "Normal";//常规
    public const string Instance_Hard = "Elite";//精英
    public const string UnlockConditionDes = "Unlock Requirement：";//开启条件：
    public const string Instance_Lock = "Stage locked, please challenge previous stage";//关卡已锁定，请对上个关卡进行挑战
	public const string InstanceHard_Lock = "No epic stage unlocked";//未解锁史诗副本
	public const string PowerValue_Low = "ATK Power not enough, stage difficulty is high, continue？"; //挑战战力不足，关卡难度较大，是否继续？

    #endregion

    #region 玩法副本界面

    /// <summary>
    /// {0} is joined to 'locked': Format(Chapter_Lock, 2) gives "Chapter 2locked".
    /// </summary>
    public const string Chapter_Lock = "Chapter {0}locked";
    
    #endregion

    #region 玩法 - 复仇

    public const string DungeonAttack_Tip1 = "Spend 1 targeted token to battle?";//您确认使用1个指定令对进行战斗吗？
    public const string DungeonAttack_Tip4 = "Spend 1 revenge token to battle?";//您确认使用1个复仇令对进行战斗吗？
    public const string Button_Cancle = "cancel";//取消
    public const string Button_Affirm = "confirm";//确定
    public const string DungeonAttack_Tip2 = "Targeted token not enough, purchase now？";//指定令不足，是否需要购买
    public const string DungeonAttack_Tip3 = "Revenge token not enough, purchase now？";//复仇令不足，是否需要购买
    
    #endregion

    #region 技能升级窗口

    /// <summary>
    /// {0} is the level the character needs.
    /// </summary>
    public const string SkillUpgrade_Tip1 = "Cannot upgrade！Upgrade character to Lv.{0}";//不能升级！继续升级角色到等级{0}
    
    
    #endregion

    #region 祭神系统

    public const string CantBuyShopItem = "Temporary not for sale";//暂时不能购买此商品

    #endregion

    #region 好友设置

    /// <summary>
    /// Format(ChapterName, 5) gives "Chapter5".
    /// </summary>
    public const string ChapterName = "Chapter{0}";
   
    #endregion

    #region 副本界面主标签页

    public const string Welfare_Title = "Benefit";
    public const string Activity_Title = "Event";
    
    #endregion

    #region 面板属性

   /// <summary>
   /// Several labels in this region repeat earlier texts such as HP, ATK, DEF and CRIT, but they
   /// are separate constants.
   /// </summary>
   public const String Property_Name_MAX_HP = "HP";//生命
    public const String Property_Name_CURR_HP = "Current HP";//生命
    public const String Property_Name_MP = "Max MP";//魔法
    public const String Property_Name_CURR_MP = "MP";//魔法
    public const String Property_Name_MAX_SP = "Energy received";//体力
    public const String Property_Name_CURR_SP = "Current energy";//体力
    public const String Property_Name_TURNED_LIFE_TIME = "Unseal Soul";//化身时间

    /// <summary>
    /// These six element labels are the values ELEMENT_NAMES uses at the top of the class. Changing
    /// one changes that map too, once the code is recompiled.
    /// </summary>
    public const String Property_Name_ELMENT_FIRE = "Fire Element";//火元素
    public const String Property_Name_ELMENT_ICE = "Water Element";//冰元素
    public const String Property_Name_ELMENT_LIGHT = "Light Element";//光元素
    public const String Property_Name_ELMENT_POISON = "Poison Element";//毒元素
    public const String Property_Name_ELMENT_THUNDER = "Thunder Element";//雷元素
    public const String Property_Name_ELMENT_WIND = "Wind Element";//风元素

    public const String Property_Name_ATTACK = "ATK";//攻击
    public const String Property_Name_DEFENCE = "DEF";//防御
    public const String Property_Name_CRT = "CRIT";//暴击
    public const String Property_Name_CRT_RESISTANCE = "CRIT Resistant";//抗暴击
    public const String Property_Name_CRT_MAGNIFICATION = "CRIT DMG Rate";//暴击伤害倍率
    public const String Property_Name_CRT_MAGNIFICATION_REDUCTION = "CRIT DMG Resistant";//抗暴击伤害
    public const String Property_Name_MOVE_SPEED = "Moving Speed";//移动速度
    public const String Property_Name_ATTACK_SPEED = "ATK Speed";//攻击速度

    public const String Property_Name_POWER_COUNT = "Total ATK power";//总战力

    public const String Property_Name_CURR_HONOR = "Honour Point received";//荣誉值
    public const String Property_Name_CURR_TITLEINTEGRAL = "Class Point";//爵位积分
    public const String Property_Name_CURR_PVPVIGOR = "pvp Stamina";//试炼之地体力
    public const String Property_Name_LIMIT_VIGOR = "max energy value";//雇佣兵忠诚度上限


    public const String Property_Name_LEVEL = "Level";//等级
    public const String Property_Name_CURR_EXP = "EXP";//经验
    public const String Property_Name_NEXT_LEVEL_EXP = "EXP to next level";//下一等级经验

    public const String Property_Name_CURR_GOLD = "Gold";//铜币
    public const String Property_Name_CURR_DIAMOND = "Diamonds";//钻石
    public const String Property_Name_GUILD_DONATION = "Guild Contribution rate:";//贡献度
    public const String Property_Name_QUEROMIT_DICE_TIMES = "Dice remains";//骰子剩余次数
    public const String Property_Name_CURR_BIND_DIAMOND = "Diamonds";//绑定钻石
	public const String Property_NameVIP_LEVEL = "vip level";//vip等级

    /// <summary>
    /// The ADD_*_PERCENT labels carry no % sign and no placeholder.
    /// </summary>
    public const String Property_Name_ADD_MAXHP_PERCENT = "HP";//生命
    public const String Property_Name_ADD_ATTACK_PERCENT = "ATK";//攻击
    public const String Property_Name_ADD_DEFENSE_PERCENT = "DEF";//防御
    public const String Property_Name_ADD_CRIT_PERCENT = "CRIT";//暴击
    public const String Property_Name_ADD_CRIT_RESISTANCE_PERCENT = "CRIT Resistant";//抗暴击
    public const String Property_Name_ADD_CRIT_MAG_PERCENT = "CRIT DMG Rate";//暴击伤害倍率
    public const String Property_Name_ADD_CRIT_MAG_RED_PERCENT = "CRIT DMG Resistant";//抗暴击伤害倍率
	public const String Property_Name_ADD_TURNED_TIME_PERCENT = "Unseal Soul";//化身时间

    /// <summary>
    /// {0} is the amount in highlight color.
    /// </summary>
    public const String Exp_Add = "exp +[77e8ef]{0}[-]";//经验Tip提示 +{0}
    /// <summary>
    /// {0} is the number of points restored, inside the highlight run.
    /// </summary>
    public const String SP_Auto_Recover = "vitality value auto restore[77e8ef]{0}[-]points";//体力自动恢复{0}点
	#endregion
	
	#region 职业

    public const String Occupation_LieMo = "Berserker";//狂战士
    public const String Occupation_AnYing = "Assassin";//暗影猎手
    public const String Occupation_MoWu = "Wizard";//魔物研究会

    #endregion

    #region 物品定义

    public const string ItemDefine_Gem_Name_1 = "Dragon Eye";//龙眼石
    public const string ItemDefine_Gem_Name_2 = "Dark Obsidian";//暗黑曜石
    public const string ItemDefine_Gem_Name_3 = "Moonlight Stone";//月长石
    public const string ItemDefine_Gem_Name_4 = "Saint Stone";//圣冰石
    public const string ItemDefine_Gem_Name_5 = "Amber Stone";//琥珀石
    public const string ItemDefine_Gem_Name_6 = "Emerald Stone";//翠绿石
    public const string ItemDefine_Gem_Name_7 = "Light Obsidian";//亮光曜石
    public const string ItemDefine_Gem_Name_8 = "Violet Stone";//紫瑶石

    public const string ItemDefine_ChapterNameDic_1 = "Gloomy Realm";//转眼之境
    public const string ItemDefine_ChapterNameDic_2 = "Ancient Prophecy";//古老预言
    public const string ItemDefine_ChapterNameDic_3 = "Deity Chronicle";//神之纪元
    public const string ItemDefine_ChapterNameDic_4 = "Endless War";//无尽之战
    public const string ItemDefine_ChapterNameDic_5 = "Blazed Conflict";//火焰战争
    public const string ItemDefine_ChapterNameDic_6 = "Glory Return";//荣耀归来

    /// <summary>
    /// ItemDefine_ChinaNumber_1 to ItemDefine_ChinaNumber_13 hold number words whose suffix matches
    /// the number.
    /// </summary>
    public const string ItemDefine_ChinaNumber_1 = "One";//一
    public const string ItemDefine_ChinaNumber_2 = "Two";//二
    public const string ItemDefine_ChinaNumber_3 = "Three";//三
    public const string ItemDefine_ChinaNumber_4 = "Four";//四
    public const string ItemDefine_ChinaNumber_5 = "Five";//五
    public const string ItemDefine_ChinaNumber_6 = "Six";//六
    public const string ItemDefine_ChinaNumber_7 = "Seven";//七
    public const string ItemDefine_ChinaNumber_8 = "Eight";//八
    public const string ItemDefine_ChinaNumber_9 = "Nine";//九
    public const string ItemDefine_ChinaNumber_10 = "Ten";//十
    public const string ItemDefine_ChinaNumber_11 = "Eleven";//十一
    public const string ItemDefine_ChinaNumber_12 = "Twelve";//十二
    public const string ItemDefine_ChinaNumber_13 = "Thirdteen";//十三

    /// <summary>
    /// Ordinal suffixes only: "1" + ItemDefine_EnNumber_1 gives "1st", and "4" +
    /// ItemDefine_EnNumber_4 gives "4th". Which suffix goes with which number is not decided here.
    /// </summary>
    public const string ItemDefine_EnNumber_1 = "st";
    public const string ItemDefine_EnNumber_2 = "nd";
    public const string ItemDefine_EnNumber_3 = "rd";
    public const string ItemDefine_EnNumber_4 = "th";

    #endregion

    #region 对接CsvTools.Skill

    /// <summary>
    /// {0} is the skill kind, joined to 'new' and 'skill' with no spaces.
    /// </summary>
    public const string Skill_Open_1 = "congratulation! You have unlocked new{0}skill";//恭喜你,您解锁了新的{0}技能
    public const string Skill_Open_2 = "congratulation! You have unlocked new active skill";//恭喜你,您解锁了新的主动技能
    public const string Skill_Open_3 = "congratulation! You have unlocked new passive skill";//恭喜你,您解锁了新的被动技能
    
    #endregion

    #region 胜率高地（华丽丽地丢了）

    public const string Ladder_Win = "Victory";//胜利
    public const string Ladder_Tie = "Tie";//平手
    public const string Ladder_Lose = "Fail";//失败
    
    #endregion

    #region 不该丢的也丢了的地方

    public const string HolyLight_Active = "You are now in 【Holy Baptism】Event";//您已经进入【圣光沐浴】活动中
    public const string HolyLight_Forbidden_1 = "You have finished mission for today, no rewards available now";//您今天已经全部领取了，请明天再来领取吧
    /// <summary>
    /// {0} is the level needed.
    /// </summary>
    public const string HolyLight_Forbidden_2 = "player reach Lv{0} can join 【Holy Baptism】event in this area";//玩家达到[c7e8ef]{0}[-]级可参加此区间的【圣光沐浴】活动
    public const string signal_Bad = "network unstable :( ";//网络不稳定 /:(
    public const string PvpVigor_less = "energy value insufficient，unable to pairing。";//竞技场值不足,不能匹配。
    /// <summary>
    /// Format(Ladder_Core_Name, "Red") gives "Red's core".
    /// </summary>
    public const string Ladder_Core_Name = "{0}'s core";//{0}核心
    
    #endregion

    #region 签到页

    public const string Signin_Forbidden_Tip_1 = "Please attend missed dates"; //签到日期不足，请去补签
    
    
    #endregion

    #region 其它

    public const string Today = "today";//今日
    /// <summary>
    /// Format(day_of_the_month, 12) gives "12 Day".
    /// </summary>
    public const string day_of_the_month = "{0} Day";//{0}日
    /// <summary>
    /// Same text as FIGHT_VALUE, as a separate constant.
    /// </summary>
    public const string FightValue = "ATK Power";//战力
    public const string demon_self = "demon";//魔
    public const string shadow = "shadow";//影
    public const string robot = "robot";//机
    public const string HerosMercen = "Mercenary";//雇佣兵
	
	public const string ColorNameDict_White = "cancel display";//取消展示
	public const string ColorNameDict_Red = "evade event";//避开事件
	public const string ColorNameDict_Yellow = "rare event";//稀有事件
	public const string ColorNameDict_Blue = "challenge event";//挑战事件
	public const string ColorNameDict_Green = "reward event";//奖励事件
	public const string ColorNameDict_TrongGuan = "go to next stage";//通关
	
	public const string Event_Finished = "Complete Event";//完成事件

    #endregion
    
    #region 阙结界面 - 老旧的东西

    public const string QueRomit_Name = "Mello Chamber";
    public const string QueRomit_Attack_Dice = "Throw dice";
    public const string QueRomit_Target = "Target";
    public const string QueRomit_Leave = "quit";
    public const string QueRomit_Buy = "Purchase";
    public const string QueRomit_Dice_Loss = "You have used up all dices，please try again tomorrow。";
    public const string QueRomit_Event_Tip_1 = "so lucky，dices increase";//运气已经攀升到顶峰！骰子额外增加5次！
    public const string QueRomit_Event_Tip_2 = "You have dead,challenge failed";//你已经死亡,闯关失败了
    public const string QueRomit_Event_Tip_3 = "You stepped on White，nothing will happened";//您踩到白色的了，不会有什么严重的事情发生的！
    public const string QueRomit_Event_Tip_4 = "stage cleared";//关卡已通关
    public const string QueRomit_Event_Tip_5 = "leave here";//本关已通关，离开本房间
    public const string QueRomit_Event_Tip_6 = "Pick up the items and proceed to next stage";//请拾取TAP任何地方即可前往下一关的宝物
    public const string QueRomit_Event_Tip_7 = "You have been hit for 3 times,quest failed！";
    /// <summary>
    /// {0} is the number of seconds.
    /// </summary>
    public const string QueRomit_Event_Tip_8 = "Prevent 3 attack from Mage for {0} seconds";//{0}秒内躲避杀戮之神3次攻击
    public const string QueRomit_Event_Tip_9 = "Power of Chamber was finished，you may throw the dice freely now，but the statue will stay still";//房间力量已使用完毕，您可以自由的掷骰子了，不过怪物雕像已经停止了掷骰子。
    public const string QueRomit_Event_Tip_10 = "Attack the dice to get points";//攻击骰子即可得出点数
    public const string QueRomit_Event_Tip_11 = "leave here";//本关已通关，离开本房间
    /// <summary>
    /// Ends with '*' and has no placeholder: "Dice*" + 3 gives "Dice*3".
    /// </summary>
    public const string QueRomit_Event_Tip_12 = "Dice*";//骰子*	
    public const string Time_Over = "Time up";//已结束
    public const string Time_Second = "second(s)";//秒
    /// <summary>
    /// Time_Tip1, Time_Tip3 and Time_Tip4 take one number each, while Time_Tip6 to Time_Tip8 hold
    /// only unit words.
    /// </summary>
    public const string Time_Tip1 = "within {0} minutes";//{0}分钟内
    public const string Time_Tip3 = "{0} minutes ago";//{0}分钟前
    public const string Time_Tip4 = "{0} hours ago";//{0}小时前
    public const string Time_Tip5 = "Yesterday";//昨天
    public const string Time_Tip6 = "day(s) before";//天前
    public const string Time_Tip7 = "month(s) before";//月前
    public const string Time_Tip8 = "Year(s) before";//年前
    #endregion

    #region 登录

    public const string OffLine = "Offline";//离线
    /// <summary>
    /// {0} is the module name in a highlight run nested inside the outer one.
    /// </summary>
    public const string Module_Open_Tip_1 = "[5e7479]congratulation,you have unlocked[77e8ef]{0}[-][-]";//[5e7479]恭喜您,已开启[77e8ef]{0}[-][-]
    public const string No_Open = "Locked";//暂未开放
    #endregion

    #region HKShowTip

    /// <summary>
    /// The \n splits the card text into two lines.
    /// </summary>
    public const string SystemCard_Tip_1 = "Please join or \n create guild first";//请先加入或创建公会
    public const string SystemCard_Tip_2 = "Unlock";//开启
    public const string UltimateChallenge_Tip_1 = "clear stage requirement";//通关要求:
    public const string UltimateChallenge_Tip_2 = "Combo DMG less than 0/3 time(s)";//连击伤害超过0/3次
    public const string UltimateChallenge_Tip_3 = "Combo DMG less than 1/3 time(s)";//连击伤害超过1/3次
    public const string UltimateChallenge_Tip_4 = "Combo DMG less than 2/3 time(s)";//连击伤害超过2/3次
    public const string UltimateChallenge_Tip_5 = "Combo DMG more than 3 times";//连击伤害超过3次
    /// <summary>
    /// {0} is joined after 'Alpha' and a space.
    /// </summary>
    public const string UltimateChallenge_Tip_6 = "Alpha {0}";//阿尔法{0}
    public const string UltimateChallenge_Fail = "Challenge Failed";//挑战失败！
    #endregion

    #region Drop

    /// <summary>
    /// Two arguments, the first used as a color code: Format(Droper_Tip_1, "2fdcd6", "Gold") gives
    /// "Received:[2fdcd6]Gold[-]".
    /// </summary>
    public const string Droper_Tip_1 = "Received:[{0}]{1}[-]";//获得:[{0}]{1}[-]

    #endregion
	#region 神符
	public const string ShenFu_Tip = "Congratulation,you used the Divine Rune, summon now!";//恭喜你,您召唤了神符，现在可以进行召唤！
    #endregion

    #region 物品信息提示界面

    public const string ItemOperationConfirm_1 = "Use item";//使用物品
    /// <summary>
    /// ItemOperationConfirm_2 to ItemOperationConfirm_9 end in a colon and have no placeholder.
    /// </summary>
    public const string ItemOperationConfirm_2 = "Golds increased:";//铜币增加e {0}
    public const string ItemOperationConfirm_3 = "EXP increased:";//EXP增加 {0}
    public const string ItemOperationConfirm_4 = "HP increased:"; //生命增加个 {0}
    public const string ItemOperationConfirm_5 = "MP increased:";//MP增加个 {0}
    public const string ItemOperationConfirm_6 = "Energy increased:";//体力增加个 {0}
    public const string ItemOperationConfirm_7 = "Stamina increased:";//竞技场体力增加 {0}
    public const string ItemOperationConfirm_8 = "Sell items:";//出售物品
    public const string ItemOperationConfirm_9 = "Total price:";//合计
    
    #endregion

    #region 匹配相关

    public const string matching = "Pairing:";//匹配中：
    public const string matching_success = "Pairing success";//匹配成功
    
    #endregion

    #region 换行问题

    public const string integral = "Points : ";//Points :Ranking : Time :

    #endregion

    #region Show Tip

    public const string Ladder_employee_Full = "Reach maximum battle limit，no more battle";//已到达最大次数,不能再战斗

    /// <summary>
    /// LadderBattleLog_Tip1 to LadderBattleLog_Tip7 take the other player's name as {0}; Tip3 and
    /// Tip5 add the new rank as {1}.
    /// </summary>
    public const string LadderBattleLog_Tip1 = "[7eadb8]You have challenged[c7e8ef]{0}[-],you [ff0000]have failed[-]，no changes on rank[-]";//[7eadb8]你挑战[c7e8ef]{0}[-]你[ff0000]失败[-],排名未发生改变[-]
    public const string LadderBattleLog_Tip2 = "[7eadb8]You have challenged[c7e8ef]{0}[-],[2fdcd6]Tie[-]，no changes on rank[-]";//[7eadb8]你挑战[c7e8ef]{0}[-],[2fdcd6]平手[-],排名未发生改变[-]
    public const string LadderBattleLog_Tip3 = "[7eadb8]You have challenged[c7e8ef]{0}[-],you [2fdcd6]have won[-]，rank increased to rank[2fdcd6]{1}[-][-]";//[7eadb8]你挑战[c7e8ef]{0}[-],你[2fdcd6]胜利[-],上升到第[2fdcd6]{1}[-]名[-]
    public const string LadderBattleLog_Tip4 = "[7eadb8]You have challenged[c7e8ef]{0}[-],you[2fdcd6]have won[-]，no changes on rank[-]";//[7eadb8]你挑战[c7e8ef]{0}[-],你[2fdcd6]胜利[-],排名未发生改变[-]
    public const string LadderBattleLog_Tip5 = "[7eadb8][c7e8ef]{0}[-]challenged you，you[ff0000]have failed[-]，rank dropped to rank[2fdcd6]{1}[-].[-]";//[7eadb8][c7e8ef]{0}[-]挑战你,你[ff0000]失败[-],排名下滑到第[2fdcd6]{1}[-]名.[-]
    public const string LadderBattleLog_Tip6 = "[7eadb8][c7e8ef]{0}[-]challenged you,[2fdcd6]peace[-]，no changes on rank[-]";//[7eadb8][c7e8ef]{0}[-]挑战你,[2fdcd6]平手[-],排名未发生改变[-]
    public const string LadderBattleLog_Tip7 = "[7eadb8][c7e8ef]{0}[-]challenged you ,you [2fdcd6]have won[-]，no changes on rank[-]";//[7eadb8][c7e8ef]{0}[-]挑战你,你[2fdcd6]胜利[-],排名未发生改变[-]
    /// <summary>
    /// Three arguments: {0} the winner, {1} the defeated player and {2} the rank gained.
    /// </summary>
    public const string LadderBattleLog_Tip8 = "[7eadb8][c7e8ef]{0}[-]defeated[c7e8ef]{1}[-]，received rank[2fdcd6]{2}[-].[-]";//[7eadb8][c7e8ef]{0}[-]击败[c7e8ef]{1}[-],获得第[2fdcd6]{2}[-]名.[-]
    #endregion

    #region UGChangeSence

    public const string ResouseCheck_Tip_1 = "Touch anywhere to skip";//点击任意跳过
    public const string ResouseCheck_Tip_2 = "Congratulation,you may update a new stage now！";//恭喜玩家,您可以开启新的关卡了!
    public const string ResouseCheck_Tip_3 = "Version verification…";//版本校验……
    public const string ResouseCheck_Tip_4 = "This device is unable to support this game，please quit！";//当前设备,暂不支持游戏,请退出游戏并更换设备
    public const string ResouseCheck_Tip_5 = "Device verification…";//设备校验……
    public const string ResouseCheck_Tip_6 = "User verification…";//用户校验……
    public const string ResouseCheck_Tip_7 = "Ready to update and checking internet connection...";//准备更新资源...检测网络状态...
    public const string ResouseCheck_Tip_8 = "Checking for updates…";//正在检查更新中……
    public const string ResouseCheck_Tip_9 = "Storage almost full, please manage your storage before continue！";//当前设备为空间不足,请释放出更多的磁盘
    /// <summary>
    /// Ends with 'is' and has no placeholder, so the size text must be joined on.
    /// </summary>
    public const string ResouseCheck_Tip_10 = "Required updates, Update size is";//需要更新{0}资源，共需要下载{1}
    public const string ResouseCheck_Tip_11 = "Patching completed";//{0}，已更新完毕，进入游戏
    public const string ResouseCheck_Tip_12 = "Extracting game patch resources";//正在解压游戏运行资源
    public const string ResouseCheck_Tip_13 = "Repatching completed";//{0}，已经修复完毕，进入游戏
    
    #endregion
    //物品页弹窗
    #region common

    public const string common_Exit = "Quit";//退出
    public const string common_OK = "Confirm";//确定
    public const string common_Cancel = "Cancel";//取消

    #endregion

    #region WIndowTitle

    public const string PackWinTitle_1 = "Choose Equipment";//选择装备
    public const string PackWinTitle_2 = "Choose Material";//选择材料
    public const string PackWinTitle_3 = "Choose Skill Gem";//选择技能水晶
    public const string PackWinTitle_4 = "Choose Gem";//选择宝石

    #endregion

    #region HKUIWindowPeerage_Window_1
	//日常活动
    public const string PeerageCard_Tip_1 = "{0}Daily{1}0{2}point reset";//{0}每日{1}   {2}点刷新
    /// <summary>
    /// Two arguments, {0} and {1}, each joined to the words around it.
    /// </summary>
    public const string PeerageCard_Tip_2 = "{0}did not get{1}nobility rank";//{0}没有获得{1}系列爵位
    #endregion

    #region HKUIWindowTurned
	//美姬
    public const string TurnedWindow_Tip_1 = "[7eadb8] (the skill{0}unlock)";//技能{0}解锁
    /// <summary>
    /// {0} is the cooldown in seconds.
    /// </summary>
    public const string TurnedWindow_Tip_2 = "[7eadb8]skill cooldown[2fd2d6]{0}[7eadb8]sec";//[7eadb8]技能冷却[2fd2d6]{0}[7eadb8]秒
    public const string TurnedWindow_Tip_3 = "Skill level full";//技能等级已满
    public const string TurnedWindow_Tip_4 = "require pattern";//需要化身形态
    /// <summary>
    /// {0} is the star count.
    /// </summary>
    public const string TurnedWindow_Tip_5 = "[2fd2d6]{0}[-]star";//[2fd2d6]{0}[-]星
    public const string TurnedWindow_Tip_6 = "need Lv{0} grade to upgrade";//需要Lv{0}阶才可以升级
    public const string TurnedWindow_Tip_7 = "Not enough Unseal Soul";//化魂石不足
    public const string TurnedWindow_Tip_8 = "Not enough property level, next level require:";//属性升级不足,下一级需要:
    public const string TurnedWindow_Tip_9 = "Not enough Golds";//铜币不足
    public const string TurnedWindow_Tip_10 = "Deity essence not enough";//化魂丸不足
    public const string TurnedWindow_Tip_11 = "Spirit relic not enough";//神魂灵力不足
    /// <summary>
    /// Two arguments: {0} a name and {1} the star count.
    /// </summary>
    public const string TurnedWindow_Tip_12 = "[5e7479]{0}[c7e8ef]{1}[5e7479]star unlock";//[5e7479]{0}  [c7e8ef]{1}[5e7479]星开启
    public const string TurnedWindow_Tip_13 = "Tips: when slots is still lock, player can chose left or right to open desire transform, all transform's attribute will be top up onto role's origin attribute, the more of transform unlock, the higher of attribute available. ";//提示：未开启的羁绊空位,玩家可以自由向左或者向右开启仰慕的变身,所有变身的属性都会直接累加到角色原始属性上，变身空位开启的越多,拥有角色属性也越多.
    public const string TurnedWindow_Tip_14 = "Skill level cannot surpass role level.";//技能等级不能大于角色等级
    public const string TurnedWindow_Previedw = "Preview";//预览
    public const string TurnedWindow_Cancel = "Cancel";//取消
    #endregion

    #region 地图任务

    public const String TaskListWindow_Tip_1 = "Main";//主线	
    public const String TaskListWindow_Tip_2 = "Sub";//支线	
    public const String TaskListWindow_Tip_3 = "Daily";//每日
    /// <summary>
    /// {0} is the objective inside the color run.
    /// </summary>
    public const String TaskListWindow_Tip_4 = "[77e8ef]quest objective:{0}[-]";//任务目标:{0}
    /// <summary>
    /// {0} sits between literal angle brackets.
    /// </summary>
    public const String TaskListWindow_Tip_5 = "[5e7479]need to complete<[77e8ef]{0}[-]>[-]";//[5e7479]还需要完成<[77e8ef]{0}[-]>[-]
    public const String TaskListWindow_Tip_6 = "[5e7479]Rewards received[-]";//[5e7479]奖励已领取[-]
    
    #endregion

    #region

    public const string IconDefine_Tip_1 = "Distance power";//距战力
    public const string IconDefine_Tip_2 = "Dock power";//常战力
    public const string IconDefine_Tip_3 = "DMG power";//输出
    public const string IconDefine_Tip_4 = "Difficulty";//难度
    public const string IconDefine_Tip_5 = "Melee power";//近战力
    public const string IconDefine_Tip_6 = "Recover power";//恢复
    public const string IconDefine_Tip_7 = "DEF power";//防护力
    #endregion 

   #region 场景名字
    public const string Scene_Name_Ladder = "Ladder Arena";//胜利高地
    public const string Scene_Name_DiLao = "Dungeon";//地牢
    public const string Scene_Name_XueXingZhiDi = "Hunterfield";//血刑之地
    public const string Scene_Name_XinJiaDeCheng = "New Graad City";//新架城
    public const string Scene_Name_ShiLianZhiDi = "Training Ground";//试炼之地
    public const string Scene_Name_LianYuMiJing = "Uncharted Hell";//炼狱魔境
    public const string Scene_Name_TaiTanYuanZheng = "Titan War";//泰坦远征
    public const string Scene_Name_Rift = "Time lapse";//时空裂缝
    public const string Scene_Name_Rift1 = "time left:";//剩余时间
    /// <summary>
    /// Begins with two spaces and a color tag; {0} is the difficulty.
    /// </summary>
    public const string Scene_Name_Rift2 = "  [7eadb8]difficulty:{0}";//难度
    #endregion 

    #region 邮箱按钮

    public const string SingleEmailItem_1 = "Touch to receive";//点击领取
    #endregion
    
    #region 签到奖励
    public const string SignInRewardItem_Tip_1 = "EXP";
    public const string SignInRewardItem_Tip_2 = "Gold";
    public const string SignInRewardItem_Tip_3 = "Unseal Soul";
    public const string SignInRewardItem_Tip_4 = "Diamonds";
    public const string SignInRewardItem_Tip_5 = "current got:";//当前领取
    #endregion
    #region 世界BOSS主界面
    /// <summary>
    /// Two multipliers, {0} and {1}; the \n splits the lines, and '；' is a full-width semicolon.
    /// </summary>
    public const string WorldBossWindow_Tip_1 = "Double team up will get[2fdcd6]{0}[-]multiplied rewards；\n3 persons team up to get[2fdcd6]{1}[-] multiplied rewards.";//双人组队时2倍奖励；\n3人组队时3倍奖励。
    /// <summary>
    /// {0} is the hour and {1} the BOSS name.
    /// </summary>
    public const string WorldBossWindow_Tip_2 = "Titan expedition's BOSS everynight{0}[-]pm update, BOSS tomorrow is {1}。";//泰坦远征的BOSS每天{0}[-]点刷新，明天BOSS是{1}。
    #endregion
    #region MagicElementWindow
    public const string MagicElement_Tip_1 = "Locked";//未开启
    public const string MagicElement_Tip_2 = "Unlocked";//已点亮
    #endregion
    #region 自动强化界面
    /// <summary>
    /// {0} is the gold cost, and the text ends with two spaces.
    /// </summary>
    public const string AutoGrowup_Tip_1 = "[7eadb8]Will you consume [c7e8ef]{0}[-] gold coin & big amount of purple Eq. below for one click strengthen?[-]  ";//[7eadb8]是否将消耗[c7e8ef]{0}[-]铜币和大量低于紫色的装备来强化?[-]  
    #endregion
    #region 共用部分
    public const String Max_text = "Biggest";//最大
    public const String unknown = "Unknown";//未知
    public const string Gift_Tip_1 = "collect";//收集
    public const string Gift_Tip_2 = "collected";//已收集
    #endregion

    #region

    public const string BossNameHpWindow_TIp_1 = "【BOSS】";
    public const string BossNameHpWindow_TIp_2 = "【Elite】";

    #endregion

    #region HKUIWindowEquip

    public const string EquipWindow_Tip_1 = "Inventory";//装备
    public const string EquipWindow_Tip_2 = "Fashion";//时装

    #endregion

    #region HKUIItemView

    public const string ItemView_Tip_1 = "Eternal";//永久
    public const string ItemView_Tip_2 = "You have：";//已拥有：
    public const string ItemView_Tip_3 = "（Not enough）";//（不足）
    #endregion

    #region
    /// <summary>
    /// The item-source entries come mostly in title-then-description pairs: 1/2 through 15/16,
    /// 18/19, 21/22, 23/24, 27/28 and 29/30. Entries are picked by number.
    /// </summary>
    public const string HKUIItemFromWindow_Tip_1 = "Apocalypse War";//末日战争
    public const string HKUIItemFromWindow_Tip_2 = "Drop in all Apocalypse War instance";//末日战争副本标签产出
    public const string HKUIItemFromWindow_Tip_3 = "Main instance";//主线副本
    public const string HKUIItemFromWindow_Tip_4 = "Drop in all main instance";//主线副本标签产出
    public const string HKUIItemFromWindow_Tip_5 = "Mercenary Altar";//雇佣兵祭坛
    public const string HKUIItemFromWindow_Tip_6 = "Receive while draw mercenary in Mercenary Altar";//雇佣兵祭坛
    public const string HKUIItemFromWindow_Tip_7 = "Uncharted Hell";//地狱魔境
    public const string HKUIItemFromWindow_Tip_8 = "Join Uncharted hell to receive";//个人地狱魔境标签产出
    public const string HKUIItemFromWindow_Tip_9 = "Titan War";//泰坦远征
    public const string HKUIItemFromWindow_Tip_10 = "Drop in Titan War";//泰坦远征标签产出
    public const string HKUIItemFromWindow_Tip_11 = "Mello Chamber";//阙结
    public const string HKUIItemFromWindow_Tip_12 = "Complete Mello Chamber event to receive";//阙结标签产出
    public const string HKUIItemFromWindow_Tip_13 = "Dungeon";//地下城
    public const string HKUIItemFromWindow_Tip_14 = "Occupy enemy base in Dungeon to receive";//地下城标签产出
    public const string HKUIItemFromWindow_Tip_15 = "Prepare military material";//准备战备物资
    public const string HKUIItemFromWindow_Tip_16 = "Get materials from Guild to receive";//准备战备物资标签产出
    public const string HKUIItemFromWindow_Tip_17 = "Not in the guild";//未加入公会
    public const string HKUIItemFromWindow_Tip_18 = "Arena";//竞技场
    public const string HKUIItemFromWindow_Tip_19 = "Use honour to purchase in Arena Shop";//竞技场标签产出
    public const string HKUIItemFromWindow_Tip_20 = "Guild Shop";//公会商店
    public const string HKUIItemFromWindow_Tip_21 = "Shop";//商店
    public const string HKUIItemFromWindow_Tip_22 = "Purchase in Shop to receive";//商店标签产出
    public const string HKUIItemFromWindow_Tip_23 = "Training Ground";//试炼之地
    public const string HKUIItemFromWindow_Tip_24 = "Monster will drop in Training Ground";//试炼之地标签产出
    public const string HKUIItemFromWindow_Tip_25 = "Instance";//副本
    /// <summary>
    /// {0} is the level required.
    /// </summary>
    public const string HKUIItemFromWindow_Tip_26 = "[7eadb8]Require:Lv.[c7e8ef]{0}[-][-]";//[7eadb8]需求等级:Lv.[c7e8ef]{0}[-][-]
    public const string HKUIItemFromWindow_Tip_27 = "Attend";//参加
    public const string HKUIItemFromWindow_Tip_28 = "Gained by checking in";//参加标签产出
    public const string HKUIItemFromWindow_Tip_29 = "Main Quest";//主线任务
    public const string HKUIItemFromWindow_Tip_30 = "Gained from main quest";//主线任务标签产出
    #endregion

    #region 秘境探险界面
    public const string MiJingTanXian_Tip_1 = "[7eadb8]Lv.[-][c7e8ef]{0}[-][7eadb8]unlock[-]";//[7eadb8]Lv.[-][c7e8ef]{0}[-][7eadb8]开启[-]
    public const string MiJingTanXian_Tip_2 = "[2fdcd6]Locked[-]";//[2fdcd6]未开启[-]

    #endregion

    #region 等待页面的提示
    public const string Waiting_TIp_1 = "Requesting character list...";//正在请求角色信息...
    public const string Waiting_TIp_2 = "Connecting.....";//正在连线中...
    #endregion

    #region 泰坦远征的移动

    /// <summary>
    /// {0} is the number of seconds.
    /// </summary>
    public const string WorldBossManager_Tip_1 = "{0}secs left to settle";//[77e8ef]{0}[-]秒钟后结束战斗
    #endregion

    #region 战斗的离开

    /// <summary>
    /// {0} is the number of seconds, in highlight color.
    /// </summary>
    public const string GuanQiaPlay_Tip_1 = "[77e8ef]{0}[-] seconds remaining to leave";//[77e8ef]{0}[-]秒钟后离开
    //雇佣兵体力不足
    public const string GuanQiaPlay_Tip_2 = "Merc Vitality<60, launch prohibited";//雇佣兵的体力低于60,不能发动行动指令。
    #endregion

    #region 支付宝支付

    public const string AndroidSDK_Pay_State_1 = "Payment success";//支付成功
    public const string AndroidSDK_Pay_State_2 = "Payment fail";//支付失败
    public const string AndroidSDK_Pay_State_3 = "Payment cancel";//取消支付
    #endregion

    #region 手机sdk activity

    public const string SDKUtils_Tip_1 = "This function can use on mobile phone";//此功能只有在手机上才能使用
    #endregion

    #region IOSSDK

    public const string IOSSDK_Tip_1 = "only include SDK version to use this function"; // 此功能只包含SDK版本，才可使用
    #endregion

    #region HKDragManager
    public const string HKDragObjectManager_Tip_1 = "Back to main page?"; // 返回到主城里去？
    #endregion

    #region HKUIRebornWindow

    public const string HKUIRebornWindow_Tip_1 = "If you quit the battle now, you will received these rewards.";//今天，你退出战斗将会获得以下奖励
    public const string HKUIRebornWindow_Tip_2 = "You teammate is still in battle, spend some diamonds to respawn.";//你的队友还在战斗中，销毁一些钻石重新开始吧。
    public const string HKUIRebornWindow_Tip_3 = "Victory and Failure are both normal to a hero,please spend some to respawn.";//胜败乃兵家常事，请大侠重新来过。
    public const string HKUIRebornWindow_Tip_4 = "return to town will lost all current earn item in this battle.";//请求返城,本次战斗将无法获得获得的道具奖励。
    public const string HKUIRebornWindow_Tip_5 = "Revive count finihsed, loot has retrieve by monster, please buck up and challenge again.";//复活次数已用完，所有奖励已被怪兽掠夺。大侠请重新来过吧。
    #endregion

    #region HKMercenL

    public const string HKMercenL_Tip_1 = "Your merc has death.";//你的忠诚度为0, 雇佣兵了无踪影。
    #endregion

    /// <summary>
    /// {0} is the grade needed, joined to 'Grade' and 'to'.
    /// </summary>
    public const string HardChapterLock = "Grade too low，reach Grade {0}to unlock Epic mode";//关卡等级{0}以后可以解锁Translate_90
    /// <summary>
    /// {0} is the level at which the function opens.
    /// </summary>
    public const string AutoFightLock = "Auto Battle Function unlocked at Lv.{0}";//{0}级开启一键清怪
    public const string wangluoduankai = "The network connection is failed. Please try again later"; //网络连接失败,请稍后再连接
    public const string lianjieshibai = "Reconnection failed, returning to login screen";//重新连接服务器失败，返回登录界面
    public const string quanxinyongbing = "New Mercenary";//全新雇佣兵


    /// <summary>
    /// From here on the entries are public static string fields, not constants. Each is read at run
    /// time and set by the type initializer before the first static field access. Because none is
    /// readonly, any code can reassign one, and every later read then sees the new text, which
    /// constants do not allow.
    /// </summary>
    public static string Translate_1 = "Game data loading…";   //游戏数据启动
    public static string Translate_2 = "Hply spirit of Heaven";   //祝玩家武运昌隆……
    /// <summary>
    /// {0} is the diamond cost.
    /// </summary>
    public static string Translate_3 = "confirm to spend[C7E8EF]{0}[-] diamond to match with player?";   //确定花费[C7E8EF]{0}[-]钻石和玩家进行匹配？
    public static string Translate_4 = "Success";   //成功
    public static string Translate_5 = "DEF";   //防	
    
    public static string Translate_6 = "assasinated your Dungeon, you have been raid";   //刺杀了你的副本,你的副本已被掠夺
    public static string Translate_7 = "Silver";   //银卡
    public static string Translate_8 = "Enter character nickname";   //输入角色昵称
    /// <summary>
    /// Translate_9 to Translate_12 hold the odd bases 1, 3, 5 and 7, and the _1 variants hold the
    /// even bases 2, 4, 6 and 8.
    /// </summary>
    public static string Translate_9 = "Base 1";   //攻击1号位
    public static string Translate_10 = "Base 3";   //攻击3号位
    public static string Translate_11 = "Base 5";   //攻击5号位
    public static string Translate_12 = "Base 7";   //攻击7号位
    public static string Translate_9_1 = "Base 2";   //攻击2号位
    public static string Translate_10_1 = "Base 4";   //攻击4号位
    public static string Translate_11_1 = "Base 6";   //攻击6号位
    public static string Translate_12_1 = "Base 8";   //攻击8号位
    public static string Translate_13 = "My Rank";
    public static string Translate_14 = "Snatch success";   //拿取成功
    /// <summary>
    /// Starts with the exact text of RiftGradeDesc2. Because it is a field, reassigning it later
    /// leaves RiftGradeDesc2 unchanged.
    /// </summary>
    public static string Translate_15 = RiftGradeDesc2;   //	防守失败!
    public static string Translate_16 = "Obtained";   //获得
    public static string Translate_17 = "need Lv";   //需要lv
    public static string Translate_18 = "Receive Rewards";   //领取奖励
    public static string Translate_19 = "simple";   //简
    public static string Translate_20 = "count left";   //个剩余
    public static string Translate_21 = "Please";   //请
    public static string Translate_22 = "select a equip position";    //选择装备位置
    public static string Translate_23 = "Active Skill";   //主动技能
    public static string Translate_24 = "Passive Skill";   //被动技能
    public static string Translate_25 = "Equipped";   //已装备
    public static string Translate_26 = "Skill cooling down";   //技能
    public static string Translate_27 = "request role";   //角色达到
    public static string Translate_28 = "This initiative skill in role";   //此主动技能在角色
    public static string Translate_29 = "then unlocked";   //上级解锁
    public static string Translate_30 = "break";   //突破
    public static string Translate_31 = "Passive Skill in Character reach";   //角色达到等级
    public static string Translate_32 = "clearance";   //以上方可触 发
    public static string Translate_33 = "Purge";   //扫荡
    public static string Translate_34 = "Time(s)";   //次
    public static string Translate_35 = "Unlimited";   //无限制
    public static string Translate_36 = "Not achieve 3 stars for this stage";   //本关未达到3星
    public static string Translate_37 = "Unable to purge sub stage";   //无法扫荡子关卡
    public static string Translate_38 = "New Quest";   //新任务
    public static string Translate_39 = "Collect";   //收集
    public static string Translate_40 = "You have reached Purchase limit for today.";   //今日购买次数已用完
    public static string Translate_41 = "Q&A";   //问答模式
    public static string Translate_42 = "change direction and restart again";   //改变方向重新开始
    public static string Translate_43 = "can release";   //可释放
    public static string Translate_44 = "Northwind Studio";
    public static string Translate_45 = "Production effiency";   //生产效率
    /// <summary>
    /// Starts with the text of Mercen_Resonance8.
    /// </summary>
    public static string Translate_46 = Mercen_Resonance8;   //已满级
    public static string Translate_47 = "3 star clearance";   //三星通关
    public static string Translate_48 = "Lv10 unlock purge function";   //lv10开启扫荡功能
    public static string Translate_49 = "You have reached the limit to enter instance";   //已达到进入副本上限
    public static string Translate_50 = "Newbie";   //新手
    public static string Translate_51 = "snatch gold";   //夺宝
    public static string Translate_52 = "Targeted Token not enough！";   //靶向令不足
    /// <summary>
    /// Translate_53 and Translate_54 each take one value after a leading space.
    /// </summary>
    public static string Translate_53 = "[7eadb8] current point[C7E8EF]{0}[-]";   //当前积分
    public static string Translate_54 = "[7eadb8] my ranking[C7E8EF]{0}[-]";   //我的排名
    /// <summary>
    /// The leading spaces inside the first run are part of the text.
    /// </summary>
    public static string Translate_55 = "[7eadb8]       Daily [2FDCD6]12:00 24:00[-]refresh [2FDCD6]24:00[-]release reward[-]";   //每日[2FDCD6]12:00 24:00[-]刷新[2FDCD6]24:00[-]发放奖励
    /// <summary>
    /// The +5 and -3 are fixed text, not arguments.
    /// </summary>
    public static string Translate_56 = "[7eadb8] (snatch success[C7E8EF]+5[-]point defend fail[C7E8EF]-3[-] point)[-]";   //夺宝成功[C7E8EF]+5[-]积分  防守失败[C7E8EF]-3[-]积分
    public static string Translate_57 = "Bronze";   //青铜
    public static string Translate_58 = "Silver";   //白银
    public static string Translate_59 = "Golden";   //黄金
    public static string Translate_60 = "Sunday weekly";   //每周日
    public static string Translate_61 = "reset";   //重置
    public static string Translate_62 = "Reached Max level";   //已达最大等级
    /// <summary>
    /// Starts with the text of Guild_ResetLevel_Error4.
    /// </summary>
    public static string Translate_63 = Guild_ResetLevel_Error4;   // 钻石不足
    public static string Translate_64 = "Go to";   //前往
    public static string Translate_65 = "【 Difficult 】";   //【 困难 】
    public static string Translate_66 = "Active";   //主动
    public static string Translate_67 = "Passive";   //被动
    public static string Translate_68 = "upgrade";   //升级
    public static string Translate_69 = "Quest";   //任务
    public static string Translate_70 = "Kill";   //击杀
    /// <summary>
    /// {0} is the wave number.
    /// </summary>
    public static string Translate_71 = "[7eadb8]No. [2FDCD6]{0}[-]wave[-]";   //第[2FDCD6]{0}[-]波
    public static string Translate_72 = "You have assasinated";   //你刺杀了
    public static string Translate_73 = "Dungeon,you have raid";   //地牢,你的副本已被掠夺
    public static string HKScene_Loading_Tip_1 = "Gentle remind";   
    // 温馨提示
    public static string Translate_74 = "EXP:";   //经验
    public static string Translate_75 = "New target!";   //新目标
    public static string Translate_76 = "Target achieved";   //目标达成
    public static string create1 = "Range";   //远程
    public static string create2 = "Melee";   //近战
    public static string Translate_77 = "You're disconnected please reconnect";   //您已掉线请重新连接
    public static string Translate_78 = "This account has been logged in on another device return to login interface";   //此账号已在其他设备登录返回到登录界面
    public static string Translate_79 = "Failed to reconnect return to login interface";   //重新连接失败返回到登录界面
    /// <summary>
    /// Format(Translate_81, "Potion") gives "Buy Potion".
    /// </summary>
    public static string Translate_81 = "Buy {0}";   //购买{0}
    public static string Translate_82 = "Purchase";   //购买
    public static string Translate_83 = "Not enough Diamonds,purchase now？";   //钻石不足是否购买
    public static string Translate_80 = "Today's Recharge";   //今日充值
    public static string HKScene_Loading_Tip_download = "Downloading:";   
    // 下载中│
    public static string Activity_Recharge_ActiveNum = "\r\n Participation Count:";   //参与次数
    /// <summary>
    /// Begins with two spaces and ends with a colon, with no placeholder.
    /// </summary>
    public static string Activity_Recharge_GetNum = "  Current Prize Count:";   //  可领取次数
    public static string TheadDownloadTipsNoWifi = "You're not in the WIFI environment, confirm to initiate the backstage resource download?";   //你现在不在WIFI环境,是否要启动后台下载资源
    public static string LeiTaiSaiTips = "Brave warrior, you've received the invitation from the God of War, confirm to spend 20 energy and join Arena event?";   //勇士,雷神向你发起了挑战,是否消耗20体力接受挑战
    public static string NotGoodNet = "Network environment download speed<10kb/s>, continue download?";   //检测到当前网络下载速度小于10KB/秒是否还要继续后台下载
    public static string DownLoadInfo = "Current download speed:";   //下载速度为
    public static string TheadDownloadTitle = "In-game auto download";   //游戏内自动下载
    public static string TheadDownloadInfoOK = "All resources download completed, temporarily no resource for auto update";   //已下载完所有资源,暂时没有后台更新资源
    /// <summary>
    /// TDInfoText and TDInfoText2 begin with \r\n, so each starts a new line wherever it is placed.
    /// </summary>
    public static string TDInfoText = "\r\n current auto update:";   //当前正在后台更新········：
    public static string TDInfoText2 = "\r\n balance:";   //，余额：
    public static string TDInfoText3 = "Incomplete Download!";   //下载未完成!
    public static string TheadDownloadPause = "Pause";   //暂停
    public static string TheadDownloadStart = "Download Start";   //下载开始
    public static string TheadDownloadUnDownlaod = "The current resource is not available for autodownload, please open the autodownload or wait for the autodownload to complete";   //暂不需要后台下载资源，请开启下载或等下载完成后在下载资源
    public static string TheadDownloadSOpenAutoDownload = "Open AutoDownload";   //开启下载资源
    public static string FiveStarInfo = "Dear Warrior, could you give us a review, thanks.";   //亲爱的战士,可以去给我们一个评价么，感谢你的支持!
    public static string NoThanks = "No,Thanks";   //不,谢谢
    public static string YesFather = "Go now";
    public static string WB_Today_Enter_num = "No. of challenge:";   //今日进入三人组队次数
    public static string WB_Role_Tips = "Daily [2FDCD6] first 2 times[-] challenge will gain tons of coin, EXP, gem, expedition point reward, 3rd time or above challenge or purge may need huge amount of point reward";
    /// <summary>
    /// Starts with the text of Grade_Title2.
    /// </summary>
    public static string WB_JiangLi_Tips = Grade_Title2;   //[80ceea]挑战泰坦远征BOSS击杀次数奖励[-]
    /// <summary>
    /// WB_Self_Lv_Award_Tips and WB_Cur_Lv_Award_Tips each take one rank.
    /// </summary>
    public static string WB_Self_Lv_Award_Tips = "Rewards available for current ranking{0}:";   //当前排名奖励{0}：
    public static string WB_Cur_Lv_Award_Tips = "Rewards available for No. {0}:";   //第{0}名奖励：
    public static string WB_Cur_Lv_Award_des = "(All reward will be dispense via mail after Expedition point ranking settled.)";   //(奖励将在泰坦远征积分排名统计后按照积分排名通过邮件下发)
    /// <summary>
    /// {0} is the current point total.
    /// </summary>
    public static string WB_Self_Des = "Current expedition:{0}";   //本期您的积分[f8d353]{0}[-]
    public static string WB_Self_PaiMing = "My Ranking: {0}";   //您的排名[f8d353]{0}[-]
    public static string WB_Self_Tips = "Rank is refreshed every hour, rewards are sent at 00:00 every Sunday";
    /// <summary>
    /// Two arguments: {0} the number of seconds and {1} a value in its own color.
    /// </summary>
    public static string WB_RankingWindow_Tips = "[3CEACF]{0}[-][5D747A]sec later drop to[-] [EA0000]{1}[-][5D747A] review[-]";   //[3CEACF]{0}[-][5D747A]秒之后降至[-]  [EA0000]{1}[-][5D747A]复活[-]
    public static string WB_RankingWindow_Tips2 = "[3CEACF]{0}[-][5D747A] seconds after the challenge failed[-]";   //[3CEACF]{0}[-][5D747A]秒之后挑战失败[-]
    public static string WB_EnterTime_Tips = "Not joined";   //未进入过
    /// <summary>
    /// WB_scene_Tips1 to WB_scene_Tips4 each take one value in the same highlight run.
    /// </summary>
    public static string WB_scene_Tips1 = "Item rewards: [3CEACF]{0}[-]";   //[3CEACF]道具奖励:+{0}[-]
    public static string WB_scene_Tips2 = "Expedition Reward：[3CEACF]{0}[-]";   //[3CEACF]远征奖励:+{0}[-]
    public static string WB_scene_Tips3 = "Greedy Potion: [3CEACF]{0}[-]";   //[3CEACF]贪婪药剂:+{0}[-]
    public static string WB_scene_Tips4 = "Team Bonus: [3CEACF]{0}[-]";   //[3CEACF]队伍加成:+{0}[-]
    public static string WB_scene_Tips5 = "Yes";   //是
    public static string WB_scene_Tips6 = "No";   //否
    /// <summary>
    /// Three arguments: {0} the refresh hour, {1} the BOSS name and {2} a count of daily
    /// challenges; the \n\n leaves a blank line between the paragraphs.
    /// </summary>
    public static string WB_ui_Main_Tips = "[b5ced2]Titan expedition daily [4dc7b8]{0} H [-]refresh,the next BOSS is[4dc7b8]{1}[-],suggest using restraint type attribute to challenge, to deal extra damage.\n\nDaily first [4dc7b8]{2}[-] time challenge can gain gold, EXP, item, point reward.[-]";   //[b5ced2]每日[4dc7b8]{0}点[-]刷新时空远征的BOSS,下一个BOSS是[4dc7b8]{1}[-],建议使用时空远征BOSS克制属性英雄挑战,有额外的伤害加成.\n\n每日第一[4dc7b8]{2}[-]次挑战BOSS您将会获取大量的金币经验道具和积分奖励.[-]
    public static string WB_info_btn_saodang = "Purge";   //扫荡
    public static string WB_ui_saodang_Tips1 = "S Class Review unlock purge function";   //S级通关时空远征达到[22dfe8]{0}[-]星解锁扫荡功能
    public static string WB_info_fubenxiangqing = "Ranking rewards";   //排名期奖励
    public static string WB_info_btn_tiaozhan = "Challenge";   //挑战
    public static string WB_info_huodongjiangli = "Participate reward";   //挑战奖励
    public static string WB_info_daliangjinbi = "Lots of Golds";   //大量金币
    public static string WB_info_daliangjifen = "Huge Expedition Point";   //巨量积分
    public static string WB_team_daoju_title = "Use Greedy Potion, double reward bonus!";   //使用贪婪药剂获取双倍的组队加成
    public static string WB_team_daoju_shiyongzhong = "[EA0000]In use[-]";   //[EA0000]使用中[-]
    public static string WB_team_daoju_shiyong = "Use";   //使用
    public static string WB_team_daoju_goumaiyige = "Purchase 1";   //购买1个
    public static string WB_team_daoju_title2 = "You have insufficient Greedy Potion, purchase now?";   //您没有贪婪药剂,是否立即购买
    /// <summary>
    /// {0} is followed by a literal %.
    /// </summary>
    public static string WB_team_tanlan_tips = "Team total reward bonus: {0}%";   //队伍总奖励增益:{0}%
    public static string WB_teamList_tanlan_tips = "Greedy Potion reward bonus: {0}%";   //贪婪药剂奖励增益:{0}%
    public static string Gather_equip_win_title = "Gather all EQPT";   //全装收集
    public static string Task_target_win_title = "Clear Bounty";   //通关赏金
    /// <summary>
    /// WB_New_XinZneg and NewWB_LeftBtnName both start from WindowTitle_Normal_Ranking. They are
    /// separate fields, so changing one does not change the other.
    /// </summary>
    public static string WB_New_XinZneg = WindowTitle_Normal_Ranking;   //排行
    public static string WB_New_XinZneg2 = "Player Name";   //玩家姓名
    public static string WB_New_XinZneg3 = "Expedition point";   //远征积分
    public static string WB_New_XinZneg4 = "Challenge attempt";   //挑战次数
    public static string WB_New_XinZneg5 = "Average Expedition Point";   //均价
    public static string WB_New_XinZneg6 = "Mount shard";   //坐骑碎片
    public static string WB_New_XinZneg7 = "Titan War";   //泰坦远征
    public static string WB_New_TiaoZhengYuanSu = "Element adjust";   //调整元素
    public static string NewWB_LeftBtnName = WindowTitle_Normal_Ranking;   //排行
    public static string NewWB_LeftBtnName2 = "Adventure";   //探险
    public static string NewWB_LeftBtnName3 = "Create team";   //创建队伍
    /// <summary>
    /// Starts with the text of QueRomit_Target.
    /// </summary>
    public static string NewWB_LeftBtnName4 = QueRomit_Target;   //目标
    public static string NewWB_RightName5 = "Rare mount shard";   //坐骑碎片奖励
    public static string NewWB_TeamBtnName = "Use potion";   //使用药剂
    public static string NewWB_UseItem_CloseInfo = "Click anywhere to close";   //单击任意位置关闭
    public static string NewWB_BtnName_Get = "Get Reward";   //领取奖励
    public static string Instance_Mercen1 = "Recommended element deploy";   //推荐的布阵
    public static string Instance_Mercen2 = "Current character element:";   //主角当前元素:
    public static string Instance_Mercen3 = "Recommended element transform";
    public static string Instance_Mercen4 = "Deployed mercenary";   //已出阵雇佣:
    public static string Instance_Mercen5 = "Recommended mercenary";   //推荐雇佣:
    /// <summary>
    /// The 100% and 300% are fixed text.
    /// </summary>
    public static string Instance_Mercen6 = "[56686C]Minimum element restraint increase[2FDCD6]100%[-]Max increase[2FDCD6]300%[-] Damage buff![-]";   //[56686C]克制最低+100%，最高+300%伤害[-]
    public static string Instance_Mercen7 = "Switch to";   //切换为
    /// <summary>
    /// {0} is the level.
    /// </summary>
    public static string Instance_Mercen8 = "Character reaches Lv. {0} to unlock ";   //角色达到Lv.[FFFF00]{0}[-]即可解锁[-]
    /// <summary>
    /// {0} is the VIP level.
    /// </summary>
    public static string Instance_Mercen9 = "Vip{0} quick unlock directly";   //vip{0}可以直接解锁
    public static string Instance_Mercen10 = "There are remaining column to unlock new transformation, please proceed to Deity Mode to unlock!";   //已开启的羁绊空位开始解锁新的变身，请您提升主角的化身次数去开启更多的变身吧！
    public static string Instance_Mercen11 = "Satisfy any of the following requirements to unlock:";   //满足以下任意条件即可开启此羁绊：
    /// <summary>
    /// {0} is the diamond cost.
    /// </summary>
    public static string Instance_Mercen12 = "Spend {0} diamonds to unlock directly";   //花费[FFFF00]{0}[-]钻石直接解锁
    public static string Instance_Mercen13 = "Current Character element is the same as the recommended element attri.";   //主角当前元素与推荐元素一致:
    public static string Instance_Mercen14 = "Deployable mercenary amount full";   //可放置雇佣已满：
    public static string Instance_Mercen15 = "Tap the mercenary in recommendation list to deploy the mercenary";   //点击推荐雇佣列表中的雇佣进行放置
    /// <summary>
    /// {0} is the element name.
    /// </summary>
    public static string Instance_Mercen16 = "Current character has switched to {0} element";   //您当前的主角角色已转变为{0}元素
    public static string Instance_Mercen17 = "Insufficient mercenary in recommendation list, unable to remove current mercenary";   //推荐雇佣数量不足无法卸下雇佣
    public static string Instance_Mercen18 = "[2FDCD6]Tap to switch into[-]";   //点击切换为：
    public static string Instance_Mercen19 = "Challenge start";   //开始挑战
    public static string Instance_Mercen20 = "Deploy adjustment";   //调整布阵
    public static string Instance_Mercen21 = "[831D39]Unavailable[-]";   //暂不可用
    public static string Instance_Mercen22 = "[2FDCD6]Recommend[-]";   //推荐
    public static string Instance_Mercen23 = "[831D39]Unavailable[-]";   //暂不可用
    /// <summary>
    /// Instance_Mercen24 to Instance_Mercen29 wrap each element name in its own color tag;
    /// Instance_Mercen21 and Instance_Mercen23 hold the same text.
    /// </summary>
    public static string Instance_Mercen24 = "[17A0CD]Water Element[-]";   //水元素
    public static string Instance_Mercen25 = "[FA870F]Fire Element[-]";   //火元素
    public static string Instance_Mercen26 = "[499593]Wind Element[-]";   //风元素
    public static string Instance_Mercen27 = "[D76DFA]Eletric Element[-]";   //电元素
    public static string Instance_Mercen28 = "[A4FE01]Poison Element[-]";   //毒元素
    public static string Instance_Mercen29 = "[F1EC5F]Light Element[-]";   //光元素
    public static string Instance_Mercen30 = "Via chapter reward";   //通关获得
	public static string Instance_Mercen31 = "With each stage clear, you will be able to select a Spirit Twin form to unlock! In order to use them all in battle, fight hard!";   //每通关，就可以选种灵魂羁绊解锁！为了使用他们战斗，所以请你努力的战斗吧！
	/// <summary>
	/// Has no placeholder, so a chapter count passed as an argument would not appear.
	/// </summary>
	public static string Instance_Mercen32 = "Congrats, you have cleared these chapters and unlocked new soul twins transform slot! Use it to get new transformations now!";	//恭喜你通关{0}章，并解锁了灵魂羁绊的位置！请前往神圣界面，开启新的变身吧！
	public static string NewWB_BtnName_ShouYi = "Earnings";   //显示收益
	
	//挑战副本解锁新章节被通知
	public static string ChapterUnlockTip(int _chapterId,bool _hard = false){
		// Builds the chapter-locked notice by putting the chapter number and a grade word into a
		// fixed template. _hard picks "elite"; otherwise "normal", since the optional parameter
		// defaults to false. No spaces are added: ChapterUnlockTip(3) returns
		// "Chapter3StagenormalLocked", and ChapterUnlockTip(3, true) returns
		// "Chapter3StageeliteLocked". Any int, zero or negative included, is printed as given.
		string _gradeName = _hard? "elite" : "normal";
		// The template is a literal in this method rather than a constant of the class, so
		// changing the wording means editing this line.
		string _unlockChapterTip = string.Format("Chapter{0}Stage{1}Locked" , _chapterId , _gradeName);
		return _unlockChapterTip;
	} 
	
	//模块是否开启
	public static string ModelOpenTip(string _functionName)
    {
        // Plain concatenation: ModelOpenTip("Shop") returns "ShopLocked", with no space. C# string
        // concatenation treats a null argument as empty, so ModelOpenTip(null) returns "Locked".
        return _functionName + "Locked"; //{0}p未开启
    }
    
    //判断字符串是否有中文
    public static bool isHasChineseWorld(string text)   
	{   
	   
		if (Regex.IsMatch(text,"[\\u4e00-\\u9fbb]+"))   
		{   
			// Reached when at least one character in the range appears anywhere in text;
			// isHasChineseWorld("Lv10龙") returns true.
			return true;//含有中文   
		}   
		else  
		{   
			 // Also the result for an empty string, since there is nothing to match.
			 return false;  //不含中文
		}      
	} 
	
}
