/*
 * Static helpers shared by UI and combat code: time and number formatting into NGUI color-tagged
 * strings, parsing of "#" and "|" separated config strings, button and sprite tinting, NPC job
 * icon and name lookups, mercenary element and grade lookups, and checks against the current scene
 * name. Most methods stand alone and read other managers through HKSingletonMonoBehaviour
 * instances. The scene checks all read HKToolsUtil.GetCurrentSceneNameByRuntime, and several build
 * on one another, as IsInHuntKillFight feeds IsInScuffleScene, IsInMorePVP and IsHuntKillRobot.
 * The class's own state is limited to the language dictionary, filled on the first
 * getLanguageValue call and kept afterwards, and the isLogError flag read by WriteLog.
 */
using System;
using System.Collections.Generic;
using System.Text;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;

public class CommonTools : MonoBehaviour
{
    /// <summary>
    /// Equals the literal 7 that GetNpcJobIcon and GetNpcJobName treat as the guild info or
    /// create-guild job.
    /// </summary>
    public const int GuildGetOrManagerJobId = 7;

    /// <summary>
    /// Values are sparse, with 2 undefined, so casting an arbitrary int can give an unnamed value.
    /// </summary>
    public enum ReadTipsType
    {
        JingJiShop = 1,
        GuildShop = 3,
        GuildMercenHun = 4,
        
    }
    public enum ModelDescEnum
    {
        GuildMercenHunDonate = 1,
        ShiLianDesc = 2,
        RiftDesc = 3,
    }
    #region common
    /// <summary>
    /// 关闭全部活动标记
    /// </summary>
    public static void CloseActivityAll()
    {
        // The loop variable is an int, so ActivityTimeConstants must have an int underlying type;
        // every value is switched off, not only the ones currently running.
        foreach (int _type in Enum.GetValues(typeof(ActivityTimeConstants)))
        {//重置活动状态位
            if (_type == (int)ActivityTimeConstants.StartTime_LimitTimeShop)
            {
                // The limit-time shop is the one entry that also has its validity cleared and its
                // time mark reset to the current Time.time before being switched off.
                HKSingletonMonoBehaviour<HKActivityDataManager>.GetInstance().limitTimeShopValidityTime = 0;
                HKSingletonMonoBehaviour<HKActivityDataManager>.GetInstance().limitTimeShopTimeMark = Time.time;
            }
            
            C102503_GetActivityAllState_Back.SwithActivity((ActivityTimeConstants)_type, false);
        }
    }
    public static string GetShorDateByJavaTime(long tempTime)
    {
        // tempTime is milliseconds since 1970; the parts are not zero padded, e.g. 86400000 gives
        // "1970 - 1 - 2".
        DateTime tempDate = GetDateTimeByJavaTime(tempTime);
        string str = string.Format("{0} - {1} - {2}", tempDate.Year, tempDate.Month, tempDate.Day);
        return str;
    }

    public static DateTime GetDateTimeByJavaTime(long tempTime)
    {
        DateTime d1970 = new DateTime(1970, 1, 1, 0, 0, 0);
        long lTime = d1970.Ticks;
        // One millisecond is 10000 ticks, so tempTime * 10000 turns milliseconds into ticks added
        // to the 1970 base.
        long jTime = lTime + tempTime * 10000;
        // A fixed 8 hours is added whatever the device time zone is, e.g. 0 gives 1970-01-01
        // 08:00.
        return new DateTime(jTime).AddHours(8);
    }

    /// <summary>
    /// 时间字符串 
    /// </summary>
    /// <param name="_second">秒数</param>
    /// <returns></returns>
    public static string GetZiMuDateStr(int _second)
    {
        // Under a minute the raw seconds follow the color tag with no unit and no closing [-];
        // otherwise the count is truncated, e.g. 125 gives 2 with "m" and 7199 gives 1 with "h",
        // the unit in a second color closed by [-].
        string colorStr = "[c7e8ef]";//白色
        if (_second < 60)
        {
            return colorStr + _second;
        }
        if (_second < 3600)
        {
            return string.Format("{0}{1}[2fdcd6]{2}[-]", colorStr, (_second / 60), "m");
        }
        return string.Format("{0}{1}[2fdcd6]{2}[-]", colorStr, (_second / 60 / 60), "h");
    }
    /// <summary>
    /// 分钟换小时分钟
    /// </summary>
    /// <param name="_min"></param>
    /// <returns></returns>
	public static string GetHMinByMin(int _min)
	{
	    // 45 gives "45min", 120 gives "2h" because whole hours drop the minutes, and 135 gives
	    // "2h15min".
	    if (_min < 60)
	    {
            return string.Format("{0}{1}", _min, "min");
	    }
	    int h = _min/60;
	    if (_min % 60 == 0)
	    {
            return string.Format("{0}h", h);
	    }
	    return string.Format("{0}h{1}min", h, _min%60);
	}

    /// <summary>
    /// 秒换字符窜
    /// </summary>
    /// <param name="second"></param>
    /// <returns></returns>
    public static string GetMinTypeBySecond(int second)
    {
        //大于等于1天给显示天气 小于和天显示24小时 //小于1小时显示分秒 //小于一分显示秒
        StringBuilder sb = new StringBuilder();
        // The TimeSpan splits seconds into days, hours, minutes and seconds; days appear only as a
        // prefix and hours only when days or hours are non zero, e.g. 90061 gives "1Day01:01:01",
        // 3725 gives "01:02:05" and 59 gives "00:59".
        TimeSpan ts = new TimeSpan(0, 0, second);
        if (ts.Days > 0)
        {
            sb.AppendFormat("{0}{1}", ts.Days,"Day");
        }
        sb.AppendFormat((ts.Days > 0 || ts.Hours > 0) ? ts.Hours.ToString("D2") + ":" : string.Empty);
        sb.AppendFormat(ts.Minutes.ToString("D2") + ":");
        sb.AppendFormat(ts.Seconds.ToString("D2"));

        if (second > 0 && sb.Length == 0)
            HKDebug.LogBlue("秒换字符串有误");
        return sb.ToString();
    }


    public static string GetHourMaxTypeBySecond(int second)
    {

        StringBuilder sb = new StringBuilder();
        TimeSpan ts = new TimeSpan(0, 0, second);
        // Days are folded into the hour count rather than shown apart, e.g. 90061 gives
        // "25Hour01Minute01second(s)"; under an hour the hour part is left out, so 125 gives
        // "02Minute05second(s)".
        sb.AppendFormat((ts.Days > 0 || ts.Hours > 0) ? (ts.Hours + ts.Days * 24).ToString("D2") +"Hour" : string.Empty);
        sb.AppendFormat(ts.Minutes.ToString("D2") + "Minute");
        sb.AppendFormat(ts.Seconds.ToString("D2") + "second(s)");

        if (second > 0 && sb.Length == 0)
            HKDebug.LogBlue("秒换字符串有误");
        return sb.ToString();
    }

    public static string GetHourMaxTypeBySecondEN(int second)
    {

        StringBuilder sb = new StringBuilder();
        TimeSpan ts = new TimeSpan(0, 0, second);
        // Same layout as GetHourMaxTypeBySecond with colons instead of words, e.g. 90061 gives
        // "25:01:01" and 125 gives "02:05".
        sb.AppendFormat((ts.Days > 0 || ts.Hours > 0) ? (ts.Hours + ts.Days * 24).ToString("D2") + ":" : string.Empty);
        sb.AppendFormat(ts.Minutes.ToString("D2") + ":");
        sb.AppendFormat(ts.Seconds.ToString("D2"));

        if (second > 0 && sb.Length == 0)
            HKDebug.LogBlue("秒换字符串有误");
        return sb.ToString();
    }

    /// <summary>
    /// 获取小时向上取整后的值
    /// </summary>
    /// <param name="_second"></param>
    /// <returns></returns>
    public static int GetHourRoundUp(int _second)
    {
        // Integer division truncates, so any remainder adds one hour: 3600 gives 1, 3601 gives 2
        // and 0 gives 0.
        int _hour = _second/3600;
        if (_second%3600 != 0)
        {
            ++_hour;
        }
        return _hour;
    }



    /// <summary>
    /// 物品数值格式化
    /// </summary>
    /// <param name="itemValue"></param>
    /// <returns></returns>
    public static string ItemValueFormat(int itemValue)
    {
        string formatStr = string.Empty;
        // Below 10000 the number is shown as is, e.g. 9999 gives "9999".
        if (itemValue < 10000)
        {//不变
            formatStr = itemValue.ToString();
        }
        else if (itemValue < 100000000)//0到1亿-1
        {//万
            // Counts whole units of 1000, e.g. 25000 gives "25K".
            formatStr = (itemValue / 1000 + "K");
        }
        else
        {
            // For 100000000 and up, yi counts whole units of 100000000 and each unit is written as
            // 100 "Million"; lei is the remainder, e.g. 100500000 gives yi 1 and lei 500000, so
            // the result stays "100Million".
            int yi = Mathf.FloorToInt(itemValue * 0.00000001f);
            int lei = itemValue - (yi * 100000000);
            formatStr = yi * 100 + "Million";
            // The lower part is added only when the remainder is at least 1000000, e.g. 150000000
            // gives "150Million".
            if (lei >= 1000000)
            {
                formatStr = (yi * 100 + lei / 1000000) + "Million";
            }
        }
        return formatStr;
    }


    /// <summary>
    /// 数字转字符串
    /// </summary>
    /// <param name="_num">数字</param>
    /// <returns></returns>
    public static string GetMaxNumByNumForTen(int _num)
    {
        // The value is returned unformatted, e.g. 12345 gives "12345".
        return _num.ToString();
    }

    /// <summary>
    /// 20|1|30|1
    /// 获取序列化技能 技能ID和等级
    /// </summary>
    /// <param name="mercenId">佣兵ID</param>
    /// <param name="spellStr">20|1|30|1</param>
    /// <returns></returns>
    public static List<KeyValuePair<int, int>> GetMercenSpellByStr(int mercenId, string spellStr)
    {
        // The code reads "id|level#id|level": "20|1#30|1" gives (20,1) and (30,1); only the first
        // two fields of a segment are read, so "20|1|30|1" yields just (20,1).
        List<KeyValuePair<int, int>> kvpList = new List<KeyValuePair<int, int>>();
        // A string with neither separator is logged and gives an empty list; a segment lacking a
        // second field or holding non-numeric text makes the index or int.Parse throw, and a null
        // spellStr throws at Contains.
        if (!spellStr.Contains("#")
            && !spellStr.Contains("|"))
        {
            HKDebug.LogBlue(String.Format("错误：招募获得的{0}佣兵技能为0", mercenId));
            return kvpList;
        }
        string[] strSpells = spellStr.Split('#');
        foreach (string strSpell in strSpells)
        {
            string[] strSpellValue = strSpell.Split('|');
            kvpList.Add(new KeyValuePair<int, int>(int.Parse(strSpellValue[0]), int.Parse(strSpellValue[1])));
        }
        return kvpList;
    }
    #endregion

    #region 将字符串解析成字典
    /// <summary>
    /// 将字符串解析成字典
    /// </summary>
    /// <returns></returns>
    public static Dictionary<string, string> ParseGoodItem(string itemStr)
    {
        // Splits items on '#' and each item's id from its count on '|'.
        return ParseGoodItem(itemStr, '#', '|');
    }

    //过滤1万
    public static Dictionary<string, string> ParseGoodItem(string itemStr, char split1, char split2)
    {
        // Null or empty input gives an empty dictionary; a repeated item id makes Dictionary.Add
        // throw; counts are reformatted by SetNum, e.g. "101|25000#102|5" gives
        // {"101":"25K","102":"5"}.
        Dictionary<string, string> dic = new Dictionary<string, string>();
        if (string.IsNullOrEmpty(itemStr))
        {//无物品
            return dic;
        }
        string[] itemInfoArr = itemStr.Split(split1);
        foreach (var item in itemInfoArr)
        {
            string[] itemData = item.Split(split2);
            dic.Add(itemData[0], SetNum(int.Parse(itemData[1])));//万计算
        }
        return dic;
    }

    /// <summary>
    /// Integer division: 25000 gives "25K"; values under 10000 are unchanged.
    /// </summary>
    private static string SetNum(int itemNun)
    {
        string itemNumStr = itemNun.ToString();
        if (itemNun >= 10000)
        {
            // The remainder is dropped, so 10999 gives "10K".
            itemNumStr = itemNun / 1000 + "K";
        }
        return itemNumStr;
    }
    #endregion

    /// <summary>
    /// 获得排行图标
    /// </summary>
    /// <param name="ranking">排行</param>
    /// <param name="iconStr">输出图标</param>
    /// <returns></returns>
    public static bool GetRankingIco(int ranking, out string iconStr)
    {
        // Ranks outside 1 to 3 return false and leave iconStr empty.
        iconStr = string.Empty;
        if (ranking < 1 || ranking > 3)
        {
            return false;
        }
        switch (ranking)
        {
            case 1:
                iconStr = "UI_Ranking_01";
                return true;
            case 2:
                iconStr = "UI_Ranking_02";
                return true;
            case 3:
                iconStr = "UI_Ranking_03";
                return true;
            default:
                return false;
        }
    }

    #region 设置按钮的状态
    /// <summary>
    /// 设置按钮的状态
    /// </summary>
    /// <param name="btn"></param>
    /// <param name="spriteName"></param>
    public static void SetButtonSpriteName(UIButton btn, string spriteName)
    {
        // The sprite on the button's own object is changed only if one exists, while normalSprite
        // is always set so NGUI's normal state shows the same sprite.
        if (null != btn.GetComponent<UISprite>())
        {
            btn.GetComponent<UISprite>().spriteName = spriteName;
        }
        
        btn.normalSprite = spriteName;
    }

    /// <summary>
    /// 设置按钮的状态
    /// </summary>
    /// <param name="btn"></param>
    /// <param name="altasType"></param>
    /// <param name="spriteName"></param>
    public static void SetButtonSpriteName(UIButton btn, string[] altasType, string spriteName)
    {
        if (null != btn.GetComponent<UISprite>())
        {
            // Same as the two-argument overload, but the sprite is changed through
            // HKIconManager.SetImage with the given atlas list.
            HKIconManager.SetImage(btn.GetComponent<UISprite>(), altasType, spriteName);
        }

        btn.normalSprite = spriteName;
    }

    public static void SetBtnState(UIButton btn, bool b)
    {
        // Disabled buttons are tinted cyan (0,1,1), enabled ones white.
        Color noClickColor = new Color(0f, 1f, 1f, 1f);//青色
        SetBunState(btn, b, noClickColor);
    }

    public static void SetBunState(UIButton btn, bool b, Color noClickColor)
    {
        // Needs a BoxCollider2D and a UISprite on the button object, since both GetComponent
        // results are used without a null check; turning the collider off is what stops clicks.
        btn.GetComponent<BoxCollider2D>().enabled = b;
        Color currColor = b ? new Color(1f, 1f, 1f, 1f) : noClickColor;
        btn.GetComponent<UISprite>().color = currColor;
        // Every state color gets the same value so hovering or pressing does not change the tint,
        // and a TweenColor, when present, has both ends pinned to that color so it cannot animate
        // it away.
        btn.defaultColor = currColor;
        btn.hover = currColor;
        btn.pressed = currColor;
        btn.disabledColor = currColor;
        if (btn.GetComponent<TweenColor>() != null)
        {
            TweenColor tweenColor = btn.GetComponent<TweenColor>();
            tweenColor.to = tweenColor.from = currColor;
        }
    }
    #endregion

    /// <summary>
    /// 设置label显示为灰色
    /// </summary>
    /// <param name="_label"></param>
    public static void SetLabelBlack(UILabel _label)
    {
        // 127/255 is about 0.498 on each channel, a mid gray with full alpha.
        _label.color = new Color((127f/255f), (127f/255f), (127f/255f));
    }

	/// <summary>
	/// 设置sprite的黑白图
	/// </summary>
	/// <param name="_sprite"></param>
	public static void SetSpriteBlack(UISprite _sprite,bool isBlack)
	{
	    // Only the red channel changes: isBlack gives (0,1,1), otherwise (1,1,1); green, blue and
	    // alpha stay at 1.
	    int _color = isBlack ? 0 : 255;
	    _sprite.color = new Color((_color / 255f), 1, 1);
	}

    /// <summary>
    /// 设置灰白显示
    /// </summary>
    /// <param name="_obj"></param>
    /// <param name="_isblack"></param>
    public static void SetBlackAndWhiteSprites(GameObject _obj, bool _isblack)
    {
        // Every UISprite that NGUITools finds under _obj is set to the same color, all black or
        // all white.
        List<UISprite> spriteList = NGUITools.FindInChildren<UISprite>(_obj);
        Color _c = _isblack ? Color.black : Color.white;
        for (int i = 0; i < spriteList.Count; i++)
        {
            spriteList[i].color = _c;
        }
    }





    public static bool IsShowValid(int m_itemId)
    {//屏蔽货币 水晶
        // Item ids 101 to 104 give false, so ShowItemTips opens nothing for them.
        if (m_itemId == 103 || m_itemId == 102 || m_itemId == 101 || m_itemId == 104)
        {
            return false;
        }
        return true;
    }

    public static void ShowItemTips(int m_itemId)
    {
        if (!IsShowValid(m_itemId) )
        {
            return;
        }

        // The opened window's object must carry HKUIItemInfomationWindow, which Init then fills
        // for the item.
        GameObject window = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.ItemInfomationWindow);//打开tip
        HKUIItemInfomationWindow windowData = window.GetComponent<HKUIItemInfomationWindow>();

        windowData.Init(m_itemId);
    }

    public static string GetIconByType(HKTreaSureDefine.TreaSureType _type)
    {
        // Unmapped types give null, unlike the job lookups below, which give an empty string.
        switch (_type)
        {
            case HKTreaSureDefine.TreaSureType.Diamond:
                return "Diamond_icon";

            case HKTreaSureDefine.TreaSureType.Gold:
                return "Coin_icon";

            case HKTreaSureDefine.TreaSureType.EXP:
                return "Exp_icon";

            case HKTreaSureDefine.TreaSureType.Integral:
                return "Nobility_icon";

            case HKTreaSureDefine.TreaSureType.Honor:
                return "Honor_icon";
            case HKTreaSureDefine.TreaSureType.GuildMoney:
                return "UI_Union_Money";

            default:
                return null;
        }
    }

    #region 获取Npc-Jobs相关信息
    /// <summary>
    /// 返回NPC 通过窗口类型（为了判断职业类型）
    /// </summary>
    /// <param name="_WindowType"></param>
    /// <returns></returns>
    public static int GetNpcJobsByWindowType(HKUIDefine.WindowType _WindowType)
    {
        // Window types not listed map to 0.
        switch (_WindowType)
        {
            case HKUIDefine.WindowType.GuildManageWindow:
                return (int)NPCJobs.GuildGetOrManagerJobId;
            
            case HKUIDefine.WindowType.GuildAltarWindow:
                return (int)NPCJobs.GuildAltarJobId;            

            case HKUIDefine.WindowType.GuildShopWindow:
                return (int)NPCJobs.GuildShopJobId;
            
            case HKUIDefine.WindowType.GuildWelfareWindow:
                return (int)NPCJobs.GuildWelfareJobId;

            case HKUIDefine.WindowType.GuildTeamWindow:
                return (int)NPCJobs.UncharteHell;

            case HKUIDefine.WindowType.GuildOfflineRewardsWindow:
                return (int)NPCJobs.PrepareMilitaryMaterielJob;

            case HKUIDefine.WindowType.GuildHallWindow:
                return (int)NPCJobs.GuildHallJob;

            default:
                return 0;
        }
    }

    /// <summary>
    /// 获得Job的icon
    /// </summary>
    /// <param name="_local_jobs"></param>
    /// <returns></returns>
    public static string GetNpcJobIcon(int _local_jobs)
    {
        // Ids 4 to 6 and anything outside 1 to 16 fall to the default and give an empty string; 9
        // and 14 share one icon.
        switch (_local_jobs)
        {
            case 1:
                return "Icon_Title_Inset";

            case 2:
                return "Icon_Title_Compound";

            case 3:
                return "Icon_Title_Hammer";

            case 7:
                // Job 7 depends on guild membership: a guildId above 0 gives the profile icon,
                // otherwise the create-guild icon.
                if (HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().guildId > 0)
                {
                    return "Icon_Title_Profile";
                }
                return "Icon_Title_CreateGuilds";

            case 8://公会祭坛
                return "Icon_Title_GuildAltar";

            case 9:
                return "Icon_Title_GuildShop";

            case 10:
                return "Icon_Title_GuildWelfare";

            case 11://11无尽地狱
                return "Icon_NPC_LianYuMiJing";

            case 12:
                return "Icon_Title_Zhanbeiwuzi";

            case 13:
                return "Icon_Title_Jianshedating";

            case 14://竞技场商店
                return "Icon_Title_GuildShop";

            case 15://秘境商店
                return "Icon_Title_MoJingShop";

            case 16://限时商店
                return "UI_Main_Icon_Shop_Timelimit";

            default:
                return string.Empty;
        }
    }
    /// <summary>
    /// 获得Job的名字
    /// </summary>
    /// <param name="_local_jobs"></param>
    /// <returns></returns>
    public static string GetNpcJobName(int _local_jobs)
    {
        // Uses the same job ids as GetNpcJobIcon, so a new job needs a case in both; 7 again
        // switches on whether guildId is above 0.
        switch (_local_jobs)
        {
            case 1:
                return "Gem Mounting"; //宝石镶嵌

            case 2:
                return "Gem Combination";  //宝石合成

            case 3:
                return "Enhance Equipment";  //装备强化

            case 7:
                if (HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().guildId > 0)
                {
                    return "My Guild";  //工会信息
                }
                return "Create Guild";  //创建公会

            case 8://公会祭坛
                return "Guild Altar";

            case 9:
                return "Guild Shop"; //工会商店

            case 10:
                return "Guild Benefit";  //工会福利

            case 11://11无尽地狱
                return "Uncharted Hell";

            case 12:
                return "Prepare military material";

            case 13:
                return "Construction Hall";

            case 14://竞技场商店
                return "Arena Shop";

            case 15:
                return "Crystal Shop";  //秘境商店

            case 16:
                return "Limited store";//限时商店

            default:
                return string.Empty;
        }
    }
    #endregion
//UI位置
    #region 获得NGUI的位置

    /// <summary>
    /// 获得NGUI坐标
    /// </summary>
    /// <param name="go"></param>
    /// <returns></returns>
    public static Vector2 GetPostion(GameObject go)
    {
        Vector2 _vec2 = Vector2.zero;

        // Without a UIRoot among the parents the result is Vector2.zero.
        UIRoot _uiRoot = NGUITools.FindInParents<UIRoot>(go);
        if (_uiRoot == null)
        {
            return _vec2;
        }

        float _offset = 1 - ((float)Screen.height / 1080);//当前分辨率和

        // 1.7777778 is 1920/1080, so _height works out to 1080 times the UI camera's orthographic
        // size rounded up, e.g. size 1 gives 1080 and 1.5 gives 1620; x is always 1920.
        float _mainCameraSize = 1.7777778f / UICamera.mainCamera.orthographicSize;//ortho_old 相机大小

        int _height = Mathf.CeilToInt(1920 / _mainCameraSize);//1920*1080 高度


        _vec2.x = Mathf.CeilToInt(1920f);
        _vec2.y = _height;

        return _vec2;


    }
    #endregion
    #region 获得佣兵元素

    public static void SetMercenElement(HKMercenBaseData _data, int _element)
    {
        // The switch is on the model's current element, so _element lands only in the matching
        // elment_ field; an element outside the six cases leaves the model untouched.
        switch (_data.model.element)
        {
            case (int)HKMercenDefine.HKMercenElement.Fire:
                _data.model.elment_fire = _element;
                break;
            case (int)HKMercenDefine.HKMercenElement.Thunder:
                _data.model.elment_thunder = _element;
                break;
            case (int)HKMercenDefine.HKMercenElement.Poison:
                _data.model.elment_poison = _element;
                break;
            case (int)HKMercenDefine.HKMercenElement.Light:
                _data.model.elment_light = _element;
                break;
            case (int)HKMercenDefine.HKMercenElement.Ice:
                _data.model.elment_ice = _element;
                break;
            case (int)HKMercenDefine.HKMercenElement.Wind:
                _data.model.elment_wind = _element;
                break;
        }
    }

    /// <summary>
    /// 获得发型的佣兵元素
    /// </summary>
    /// <param name="_data"></param>
    /// <returns></returns>
    public static string GetMercenElement(HKMercenBaseData _data)
    {
        return GetMercenElement(_data.model);
    }

    /// <summary>
    /// 获得发型的佣兵元素
    /// </summary>
    /// <param name="model"></param>
    /// <returns></returns>
    public static string GetMercenElement(HKMercenModel model)
    {
        // Gives the element label and its stored value, e.g. Fire with elment_fire 30 gives "Fire
        // 30"; Ice is labelled "Water" and unknown elements give an empty string.
        switch (model.element)
        {
            case (int)HKMercenDefine.HKMercenElement.Fire:
                return string.Format("{0} {1}", "Fire", model.elment_fire);

            case (int)HKMercenDefine.HKMercenElement.Thunder:
                return string.Format("{0} {1}", "Thunder", model.elment_thunder);

            case (int)HKMercenDefine.HKMercenElement.Poison:
                return string.Format("{0} {1}", "Poison", model.elment_poison);

            case (int)HKMercenDefine.HKMercenElement.Light:
                return string.Format("{0} {1}", "Light", model.elment_light);

            case (int)HKMercenDefine.HKMercenElement.Ice:
                return string.Format("{0} {1}", "Water", model.elment_ice);

            case (int)HKMercenDefine.HKMercenElement.Wind:
                return string.Format("{0} {1}", "Wind", model.elment_wind);
        }
        return string.Empty;
    }

    /// <summary>
    /// 得到元素的数值
    /// </summary>
    /// <param name="model"></param>
    /// <returns></returns>
    public static int GetMercenElementValue(HKMercenModel model)
    {
        // Returns the value of the model's current element only, or 0 for an element outside the
        // six cases.
        switch (model.element)
        {
            case (int)HKMercenDefine.HKMercenElement.Fire:
                return model.elment_fire;

            case (int)HKMercenDefine.HKMercenElement.Thunder:
                return model.elment_thunder;

            case (int)HKMercenDefine.HKMercenElement.Poison:
                return model.elment_poison;

            case (int)HKMercenDefine.HKMercenElement.Light:
                return model.elment_light;

            case (int)HKMercenDefine.HKMercenElement.Ice:
                return model.elment_ice;

            case (int)HKMercenDefine.HKMercenElement.Wind:
                return model.elment_wind;
        }
        return 0;
    }

    /// <summary>
    /// 得到元素名字
    /// </summary>
    /// <param name="model"></param>
    /// <returns></returns>
    public static string GetMercenElementName(HKMercenModel model)
    {
        // Each name keeps a trailing space, e.g. "Fire ", and Ice is again named "Water".
        switch (model.element)
        {
            case (int)HKMercenDefine.HKMercenElement.Fire:
                return string.Format("{0} ", "Fire");

            case (int)HKMercenDefine.HKMercenElement.Thunder:
                return string.Format("{0} ", "Thunder");

            case (int)HKMercenDefine.HKMercenElement.Poison:
                return string.Format("{0} ", "Poison");

            case (int)HKMercenDefine.HKMercenElement.Light:
                return string.Format("{0} ", "Light");

            case (int)HKMercenDefine.HKMercenElement.Ice:
                return string.Format("{0} ", "Water");

            case (int)HKMercenDefine.HKMercenElement.Wind:
                return string.Format("{0} ", "Wind");
        }
        return string.Empty;
    }

    #endregion

    /// <summary>
    /// 获得增加属性
    /// </summary>
    /// <param name="resonance_percent"></param>
    /// <param name="attrNum"></param>
    /// <returns></returns>
    public static int GetMercenAddAttr(float resonance_percent, float attrNum)
    {
        // resonance_percent is a percentage and the cast truncates toward zero, e.g. 15 and 200
        // give 30 while 15 and 10 give 1.
        return (int)(resonance_percent / 100 * attrNum);
    }

    #region 获得佣兵等级加成

    /// <summary>
    /// 获得等级加成//佣兵等级加成公式 
    /// 	1、跃迁一次  当前佣兵等级 大于跃迁等级
    /// 		D 级：  上浮 7% 
    /// 		C 级：  上浮 10%
    /// 		B 级：  上浮 12%
    /// 		A 级：  上浮 15%
    /// 		S 级：  上浮 20%
    /// </summary>
    /// <param name="grade"></param>
    /// <returns></returns>
    public static int GetMercenGradePercentage(int grade)
    {
        // Grades 1 to 5 match the D to S letters of GetMercenGradeStr; any other grade gives 0.
        int gradeInt = 0;
        switch (grade)
        {
            case 1:
                gradeInt = 7;
                break;
            case 2:
                gradeInt = 10;
                break;
            case 3:
                gradeInt = 12;
                break;
            case 4:
                gradeInt = 15;
                break;
            case 5:
                gradeInt = 20;
                break;
        }
        return gradeInt;
    }

    /// <summary>
    /// 获得等级字符串
    /// </summary>
    /// <param name="grade"></param>
    /// <returns></returns>
    public static string GetMercenGradeStr(int grade)
    {
        // Same numbering as GetMercenGradePercentage; other grades give an empty string.
        string gradeStr = string.Empty;
        switch (grade)
        {
            case 1:
                gradeStr = "D";
                break;
            case 2:
                gradeStr = "C";
                break;
            case 3:
                gradeStr = "B";
                break;
            case 4:
                gradeStr = "A";
                break;
            case 5:
                gradeStr = "S";
                break;
        }
        return gradeStr;
    }
    #endregion

#region 乱排乱序
    /// <summary>
    /// 乱排乱序
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <param name="ListT"></param>
    public static List<T> RandomSortList<T>(List<T> ListT)
    {
        // The input list is only read; the shuffled items go into a new list that is returned.
        System.Random random = new System.Random();
        List<T> newList = new List<T>();
        foreach (T item in ListT)
        {
            // random.Next(Count) never returns Count, so each item is inserted before the current
            // last one, and the first input item stays last through the whole loop.
            newList.Insert(random.Next(newList.Count), item);
        }
        if (newList.Count == 0)
        {
            return newList;
        }
        // Moving that last item to a random earlier index keeps it from always ending last; with
        // one item it just goes back to index 0.
        T temp = newList[newList.Count - 1];
        newList.RemoveAt(newList.Count - 1);
        newList.Insert(random.Next(newList.Count), temp);//保证人物位置


        return newList;

    }
#endregion
#region 场景获得
    /// <summary>
    /// 是否在主页面
    /// </summary>
    /// <returns></returns>
    public static bool IsInMainCity()
    {
        // Scene checks compare the runtime scene name exactly, case included.
        return HKToolsUtil.GetCurrentSceneNameByRuntime() == "HKScene_MainCity";
    }

    /// <summary>
    /// 在禁止双击摇杆的场景
    /// </summary>
    /// <returns></returns>
    public static bool InBanJoystickScene()
    {
        string curSceneName = HKToolsUtil.GetCurrentSceneNameByRuntime();
        return curSceneName == "HKScene_PveTianTi" || curSceneName == "HKScene_Dungeon";
    }

    /// <summary>
    /// 是否在试炼之地
    /// </summary>
    /// <returns></returns>
    public static bool IsInShilian()
    {
        return HKToolsUtil.GetCurrentSceneNameByRuntime() == "HKScene_ShiLianZhiDi";
    }

    /// <summary>
    /// 是否在时空裂隙
    /// </summary>
    /// <returns></returns>
    public static bool IsInRift()
    {
        return HKToolsUtil.GetCurrentSceneNameByRuntime() == "HKScene_ShiKongLieXi";
    }

    public static bool IsTaiTanYuanZheng()
    {
        return HKToolsUtil.GetCurrentSceneNameByRuntime() == "HKScene_WorldBoss02";
    }

    /// <summary>
    /// 是否是自动战斗的人物 -> 虚妄之域的主角 （受发的是主角）
    /// </summary>
    /// <param name="spriteL"></param>
    /// <returns></returns>
    public static bool IsInRiftAutoFight(HKSpriteL spriteL)
    {
        // True only in the rift scene with auto-instance on and when the sprite's Data.id equals
        // the hero's.
        return IsInRift() && HKCommondSetting.IsHeroAutoInstance && spriteL.Data.id == HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.id;
    }

    /// <summary>
    /// 是否显示开始战斗的Tip
    /// </summary>
    /// <returns></returns>
    public static bool IsInRiftShowStartFightTips()
    {
        // Each check must pass in turn: rift scene, rift window open, its object active in the
        // hierarchy, and its startFightTips object active.
        if (!IsInRift())
            return false;
        if (!HKSingletonMonoBehaviour<HKUIManager>.GetInstance().IsOpen(HKUIDefine.WindowType.RiftSceneWin))
            return false;
        HKUIRiftSceneWin riftSceneWin =
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow(HKUIDefine.WindowType.RiftSceneWin)
                .GetComponent<HKUIRiftSceneWin>();
        if (!riftSceneWin.gameObject.activeInHierarchy)
            return false;
        if (!riftSceneWin.startFightTips.gameObject.activeInHierarchy)
            return false;
        return true;
    }
    /// <summary>
    /// 是否是自动战斗的虚妄或者地下城
    /// </summary>
    /// <param name="spriteL"></param>
    /// <returns></returns>
    public static bool IsInMorePVP(HKSpriteL spriteL)
    {
        // Same scene list as the parameterless overload, plus the requirement that the sprite is
        // the hero, compared by Data.id.
        if (IsInRift() || HKApplicationEvent.IsInPvpScene() || HKApplicationEvent.IsInMultiPVEScene() || IsInHuntKillFight())
        {
            if (spriteL.Data.id == HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.id)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// 是否是自动战斗的虚妄或者地下城
    /// </summary>
    /// <returns></returns>
    public static bool IsInMorePVP()
    {
        if (IsInRift() || HKApplicationEvent.IsInPvpScene() || HKApplicationEvent.IsInMultiPVEScene() || IsInHuntKillFight())
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// 虚妄的下一次技能验证 (自动战斗或者职业类型下一次验证)
    /// </summary>
    /// <param name="owner"></param>
    /// <returns></returns>
    public static bool NextSpellVerifyScene(HKSpriteL owner)
    {
        // In the rift only a hero with auto-instance on skips verification; elsewhere IsInMorePVP
        // covers PVP, multi-player PVE and hunt-kill fight scenes, the rift case having been
        // handled first.
        if (CommonTools.IsInRift())
        {
            if (null != owner as HKHeroL && HKCommondSetting.IsHeroAutoInstance)
            {
                return false;
            }
            return true;
        }
        else if (CommonTools.IsInMorePVP())
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// 是否显示佣兵切换模块
    /// </summary>
    /// <returns></returns>
    public static bool IsShowMercenSwitchWin()
    {
        if (HKApplicationEvent.IsInSignleInstance() || HKApplicationEvent.IsInWorldBossScene() || HKApplicationEvent.IsInGuildBossScene())
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// 是否是服务器伤害主角的Boss
    /// </summary>
    /// <returns></returns>
    public static bool IsInMultiPVESceneForJuredDam(HKSpriteL _attacksource)
    {
        if (HKApplicationEvent.IsInWorldBossScene() || HKApplicationEvent.IsInGuildBossScene() || IsInRift())
        {
            // Any monster except HKMonster_1450 qualifies, and only in world boss, guild boss or
            // rift scenes.
            if (_attacksource is HKSpriteMonsterL && !(_attacksource is HKMonster_1450))
            {
                return true;
            }
        }

        return false;
    }
    /// <summary>
    /// 服务器伤害主角
    /// </summary>
    /// <returns></returns>
    public static bool IsInMorePVPHeroJured()
    {
        if (HKApplicationEvent.IsInMultiPVEScene() || IsInHuntKillFight())
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// 是否是机器人
    /// </summary>
    /// <param name="_roleId"></param>
    /// <returns></returns>
    public static bool IsHuntKillRobot(int _roleId)
    {
        // Outside a hunt-kill fight no role id counts as a robot, and HKHuntKillManager is not
        // asked.
        if (!IsInHuntKillFight())
            return false;
        return HKSingletonMonoBehaviour<HKHuntKillManager>.GetInstance().IsHuntKillRobotById(_roleId);

    }
    /// <summary>
    /// 是否是捕获杀戮场景
    /// </summary>
    /// <returns></returns>
    public static bool IsInScuffleScene()
    {
        // Returns exactly what IsInHuntKillFight returns.
        if (IsInHuntKillFight())
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// 是否在虚妄
    /// </summary>
    /// <returns></returns>
    public static bool IsInQueromit()
    {
        string curSceneName = HKToolsUtil.GetCurrentSceneNameByRuntime();
        return curSceneName == "HKScene_QueRomit";
    }
    /// <summary>
    /// 狩魔
    /// </summary>
    /// <returns></returns>
    public static bool IsInHuntKill()
    {
        // Scene names only; IsInHuntKillFight below also needs HKHuntKillManager.IsCanSendPostion.
        return IsInHuntKillMiShi() || IsInHuntKillXueXing();
    }

    /// <summary>
    /// 是否是捕获战斗场景
    /// </summary>
    /// <returns></returns>
    public static bool IsInHuntKillFight()
    {
        // The manager flag is checked before the scene names, and both must hold.
        if (!HKSingletonMonoBehaviour<HKHuntKillManager>.GetInstance().IsCanSendPostion)
            return false;
        if (IsInHuntKillMiShi() || IsInHuntKillXueXing())
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// 是否在猎杀密室
    /// </summary>
    /// <returns></returns>
    public static bool IsInHuntKillMiShi()
    {
        string curSceneName = HKToolsUtil.GetCurrentSceneNameByRuntime();
        return curSceneName == "HKScene_LieShaMiShi";
    }

    /// <summary>
    /// 是否在戏星之地
    /// </summary>
    /// <returns></returns>
    public static bool IsInHuntKillXueXing()
    {
        string curSceneName = HKToolsUtil.GetCurrentSceneNameByRuntime();
        return curSceneName == "HKScene_XueXingZhiDi";
    }

    /// <summary>
    /// 是不是目标的shuju
    /// </summary>
    /// <param name="resultSprite"></param>
    /// <returns></returns>
    public static bool IsHuntKillTarget(HKSpriteL _soruceSpriteL,HKSpriteL resultSprite)
    {
        // Both sprites need Scuffle power and must be different objects, inside a scuffle scene.
        if (CommonTools.IsInScuffleScene() &&
            _soruceSpriteL.power == HKSpriteDefine.HKSpritePower.Scuffle &&
            resultSprite.power == HKSpriteDefine.HKSpritePower.Scuffle &&
           _soruceSpriteL != resultSprite)
        {

            // A player source always qualifies; an HKMonster_1450 source qualifies only when its
            // parentId differs from the target's Data.id; any other source type gives false.
            if(_soruceSpriteL is HKPlayerL || (_soruceSpriteL is HKMonster_1450 && ((HKMonster_1450)_soruceSpriteL).parentId != resultSprite.Data.id ))
            {//比较源头人物id
                return true;
            }
        }
        return false;
    }
    /// <summary>
    /// 虚妄之地怪物拒绝击碎虚草之影
    /// </summary>
    /// <param name="_soruceSpriteL"></param>
    /// <param name="_resultSprite"></param>
    /// <returns></returns>
    public static bool IsMonsterNotKillCrystalForRift(HKSpriteL _soruceSpriteL, HKSpriteL _resultSprite)
    {
        // The target's m_type is compared as an int with 5.
        if (IsInRift() && _soruceSpriteL is HKSpriteMonsterL && _resultSprite is HKSpriteMonsterL && (int)_resultSprite.Data.m_type == 5)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// 狩魔试炼 控制主角是否受击
    /// </summary>
    /// <param name="_spriteLSource"></param>
    /// <returns></returns>
    public static bool IsHuntKillAttackParams(HKSpriteL _spriteLSource)
    {
        // True when the source is the hero by id, or when this client holds the host role and the
        // source is an HKRobotJuredDam.
        return _spriteLSource.Data.id == HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.id ||
            (HKSingletonMonoBehaviour<HKHuntKillManager>.GetInstance().isHostRole && _spriteLSource is HKRobotJuredDam);
    }

    /// <summary>
    /// 是否在自动战斗
    /// </summary>
    /// <returns></returns>
    public static bool IsInAutoFightScene()
    {
        if (HKApplicationEvent.IsInSignleInstance() || CommonTools.IsInRift())
        {
            return true;
        }
        return false;
    }
    #endregion
    /// <summary>
    /// 是否是PC平台
    /// </summary>
    /// <returns></returns>
    public static bool IsPCPlatform()
    {
        // Only iPhone and Android count as mobile, so the editor and every other platform give
        // true.
        if (Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.Android)
        {
            return false;//移动平台
        }
       
        return true;
    }

    /// <summary>
    /// 获得lv. 等级
    /// </summary>
    /// <param name="_level"></param>
    /// <returns></returns>
    public static string GetLevelStrForUI(int _level)
    {
        // NGUI color tags put "Lv." in one color and the level in another, e.g. 5 gives
        // "[7eadb8]Lv.[-][c7e8ef]5"; the red variant below differs only in the level color.
        return string.Format("[7eadb8]Lv.[-][c7e8ef]{0}", _level);
    }

    public static string GetRedLevelStrForUI(int _level)
    {
        return string.Format("[7eadb8]Lv.[-][ff0000]{0}", _level);
    }


    /// <summary>
    /// 是否显示队友列表
    /// </summary>
    /// <returns></returns>
    public static bool IsShowTeamHeroListForLord()
    {
        return HKSingletonMonoBehaviour<HKRiftNetData>.GetInstance().IsShowTeamHeroListForLord();
    }

    /// <summary>
    /// 显示获得物品Tip提示
    /// </summary>
    /// <param name="_itemDataL"></param>
    /// <param name="_num"></param>
    public static void ShowGetItemTips(HKItemDataL _itemDataL, int _num)
    {
        // Tip message 20052 is looked up and nothing is shown if it is missing; its placeholders
        // get the grade-colored item name, then the count.
        HKTipsMsg tempMsg = HKSingletonMonoBehaviour<HKTipMsgDataManager>.GetInstance().getTipMsg(20052);
        if (tempMsg != null)
        {
            List<string> _list = new List<string>();
            _list.Add(HKItemDefine.ColoringWidthGradeFontColor_str(_itemDataL.itemModel.name_i18n, _itemDataL.grade));
            _list.Add(_num.ToString());
            HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg(HKTipsMsg.parseStr(tempMsg.value, _list), false);
        }
    }
    /// <summary>
    /// 返回字符串的长度排除汉字（汉字当做2个英文计算）
    /// </summary>
    /// <param name="strValue"></param>
    /// <returns></returns>
    public static int GetLength(string strValue)
    {
        // Counts bytes under the runtime's Encoding.Default, so what a non-ASCII character adds
        // depends on that encoding.
        byte[] _byte = Encoding.Default.GetBytes(strValue);
        return _byte.Length;
    }


    /// <summary>
    /// 截取字符串
    /// </summary>
    /// <param name="_str"></param>
    /// <param name="_startIndex"></param>
    /// <param name="_length"></param>
    /// <returns></returns>
    public static string CutStringByte(string _str, int _startIndex, int _length)
    {
        if (string.IsNullOrEmpty(_str))
            return string.Empty;
        // Strings whose Encoding.Default byte count is below _startIndex + 1 + _length come back
        // whole.
        if (Encoding.Default.GetByteCount(_str) < _startIndex + 1 + _length)
            return _str;
        int _pos = 0;
        int _count = 0;
        foreach (char _c in _str)
        {
            // A char above 127 weighs 2, any other 1; chars ending past _startIndex are counted
            // until the running weight passes _startIndex + _length, e.g. "abcdef" with start 1
            // and length 3 gives "bcd".
            if (_c > 127)
                _pos += 2;
            else
                _pos++;
            if (_pos > _startIndex + _length)
            {
                _str = _str.Substring(_startIndex, _count);
                break;
            }
            else if (_pos > _startIndex)
            {
                ++_count;
            }
        }
        // If the weight never passes the limit, the original string is returned.
        return _str;
    }

    /// <summary>
    /// 将 0.1234 转化为 12.3%
    /// </summary>
    /// <param name="_v"></param>
    /// <returns></returns>
    public static string ConvertAddValue(float _v)
    {
        // "#.#" keeps at most one decimal and drops a zero decimal, e.g. 0.5 gives "50%" and
        // 0.1256 gives "12.6%"; zero formats as an empty number, giving "%".
        return string.Format("{0}%", (_v * 100).ToString("#.#"));
    }

    /// <summary>
    /// Read only by WriteLog: true sends messages to Debug.LogError, false to HKDebug.Log.
    /// </summary>
    private static bool isLogError = false;
    /// <summary>
    /// 默认写日志
    /// </summary>
    /// <param name="str"></param>
    public static void WriteLog(string str)
    {
        if (isLogError)
        {//外网所有错误日志
            Debug.LogError(str);
        }
        else
        {
            HKDebug.Log(str);
        }

    }
    public static string getTimeStr()
    {
        // Long time string in the current culture plus unpadded milliseconds, e.g. 5 ms ends in
        // "-5".
        return DateTime.Now.ToLongTimeString() + "-" +
               DateTime.Now.Millisecond;
    }

    #region 公会战刷新方式
    /// <summary>
    /// None is 0, so Normal and Super follow as 1 and 2.
    /// </summary>
    public enum GuildBossResetLevelType
    {
        /// <summary>
        /// 无
        /// </summary>
        None = 0,
        /// <summary>
        /// 军团开启
        /// </summary>
        Normal,
        /// <summary>
        /// 精英开启
        /// </summary>
        Super,
    }
    #endregion
    /// <summary>
    /// 多语言表(DataBaseTables/language.json, id -> 文字)里的文字, 没有时返回空串
    /// </summary>
    public static string getLanguageValue(int _id)
    {
        // Loaded once: the first call reads the language TextAsset, and a missing asset caches an
        // empty dictionary, so later lookups return an empty string without retrying.
        if (languageDic == null)
        {
            TextAsset text = Resources.Load<TextAsset>("DataBaseTables/language");
            languageDic = text == null ? new Dictionary<string, string>() : LitJson.JsonMapper.ToObject<Dictionary<string, string>>(text.text);
        }
        string value;
        // Ids are looked up by their decimal string, e.g. 42 as "42".
        return languageDic.TryGetValue(_id.ToString(), out value) ? value : string.Empty;
    }
    /// <summary>
    /// Null until the first getLanguageValue call.
    /// </summary>
    private static Dictionary<string, string> languageDic;
}
