/*
 * Holds item constants and the lookups that turn an item grade into display data. The constants
 * cover equipment slot numbers, special item ids, item kind bytes and position ranges for the
 * body, the normal bag and the fashion bag. Grade lookups map a byte to an index into parallel
 * six-entry arrays of sprite names, colours and hex strings. They use either a linear scheme (0
 * and 1 give the first entry, n gives n-1, 6 and above give the last) or a stone banding that
 * groups 1 to 14 into six tiers. GetMagicQuality reads a min/max range from the
 * HKEquipMagicLimitManager singleton and turns a property value into a grade 1 to 6. It then
 * returns getGradeFontColor of that grade. Every array, list, dictionary and range here is static
 * and not readonly, so a write is seen by every caller.
 */
using System;
using System.Collections.Generic;
using HKH8640;
using UnityEngine.UI;
using U3D;
using UnityEngine;
using Object = System.Object;

public class HKItemDefine
{
    /// <summary>
    /// Where an item request came from, using the integer values given below.
    /// </summary>
    public enum ItemFromType : int
    {
        MainGate = 1,//主界面
        BranchGate = 2,//编队
        QueRomit = 3,//竞技场
        TrialPlace = 4,//通缉  试炼场
    }

	//物品状态Color
	public static Color hideColor = new Color(1f, 1f, 1f, 0f);
	/// <summary>
	/// hideColor and showColor are both white and differ only in alpha (0 and 1), so swapping them
	/// shows or hides a graphic without changing its tint.
	/// </summary>
	public static Color showColor = new Color(1f, 1f, 1f, 1f);

	//需模块化定义---------------
	public const Int32 Quality_Stone = 8003;		//石头默认品质

    /// <summary>
    /// Equipment slot numbers. Slots 1 to 8 are the regular gear counted by EquipMaxNum, and 9 to
    /// 11 are fashion appearances.
    /// </summary>
    public const Int16 WEAPON = 1;			//武器
    public const Int16 BREASTPLATE = 2;			//胸甲
    public const Int16 CUISH = 3;			//腿甲
    public const Int16 WAISTGUARD = 4;			//护腰
    public const Int16 BRACELET = 5;			//手镯
    public const Int16 HEADWEAR = 6;			//头饰
    public const Int16 NECKLACE = 7;			//项链
    public const Int16 RING = 8;			//戒指
    public const Int16 Fashion_Weapon = 9;			//时装-武器外观
    public const Int16 Fashion_Coat = 10;		//时装-铠甲外观
    public const Int16 Fashion_Wing = 11;	    //时装-羽翼外观
    /// <summary>
    /// Counts only slots WEAPON through RING (1 to 8); the fashion slots 9 to 11 are not included.
    /// </summary>
    public const Int32 EquipMaxNum = 8;		//装备数量

    /// <summary>
    /// Letter grades in rising order, stored as 1 to 6 so they fit the one-based grade lookups
    /// below.
    /// </summary>
    public const Int16 E = 1;	  //E
    public const Int16 D = 2;	  //D
    public const Int16 C = 3;	  //C
    public const Int16 B = 4;	  //B
    public const Int16 A = 5;	  //A
    public const Int16 S = 6;	  //S

	//特殊道具id
	public const int Special_Magic_lock = 9565;			//魔属性锁
	/// <summary>
	/// Fixed item ids that code compares against directly; they must match the item table's ids.
	/// </summary>
	public const int Special_Magic_refine = 9564;		//魔属性洗炼膏
    public const int Special_YanMoJi = 9408;		//魔纹解封蜡
	public const int Special_SkillStone = 9404;		//技能石
	public const Int32 Mercen_Resonance1 = 9566;//共鸣石1
	public const Int32 Mercen_Resonance2 = 9567;//共鸣石2
	public const Int32 Mercen_Resonance3 = 9568;//共鸣石3

    //添加经验处的物品id
    public const Int32 Lower_Exp_Stone = 9441;	//小经验石	
    /// <summary>
    /// The three experience stone ids are consecutive, from small to large.
    /// </summary>
    public const Int32 Middle_Exp_Stone = 9442;	//中经验石
    public const Int32 Hight_Exp_Stone = 9443;	//大经验石

    public const Int32 Special_Reel_Id = 9409;  //绕卷
    public const Int32 Special_GetHalo_Id = 9448;  //获得光环
    public const Int32 Special_MoJing=9450;  //是神魔精的PayType 灵魂的ID 


    // 神之弱点、 仇恨追踪
    public const int Special_TianTangZhiXin = 9449;  //天堂之信 是角木金鬲的id
    public const int SaoDanJuan_Id = 9411;  //扫荡券     是游戏进出的台阶PayType 扫荡券 的ID
    public const int TanLanYaoShui_Id = 9569;  //贪婪药水 神之弱点入口所需消耗的UI寻找副本与雇佣兵
    public const int CoinBoxModelId = 1451;
    
	//新增道具模块定义	
	public const Byte EQUIP_TYPE = 10;		//装备类型（主界面的客户端）
    /// <summary>
    /// Item kind bytes. IsEquip tests kinds 10 and 18, which are EQUIP_TYPE and Fashion_equip_type.
    /// </summary>
    public const Byte Fashion_equip_type = 18;//时装类型装备
	public const Byte MercenHun = 23;		//精灵魂魄
	public const Byte MountKind = 28;		//战宠英魂

	public const Int32 SPELLSTONE = 12;		//技能石
	public const Int32 Chest_Type = 14;		//宝箱
	public const Byte STONE_TYPE = 4;		 //魔晶石能量晶装备common_tips专用
	public const Byte COIN_TYPE = 1;			//货币类型道具
	public const Int32 MOUNT_UPGRADE_USE_ITEMID = 9953;//进阶战宠的道具ID
	public const Byte DIAMOND_TYPE = 22;			//镶嵌时的钻石类型
	//需模块化定义---------------

	public const Int32 CoinId = 102;					//金币
	/// <summary>
	/// Ids of the currency-like resources. ItemNumberList lists some of them in display order.
	/// </summary>
	public const Int32 SoulId = 101;					//魔晶
	public const Int32 ExpId = 103;					//经验
	public const Int32 DiamondId = 104;				//钻石
    public const Int32 SpId = 105;                    //体力
	public const Int32 Dungeon_SearchEnemy = 9406;   //"搜索道具ID"
	public const Int32 Dungeon_Revenge = 9407;  //"复仇道具ID"
    public const Int32 ShilianShenfuId = 10000;//神之符的道具ID

    public const int HuntKillRoomABossId = 1533; //鲁尔谷 地狱之门 魂道具id

    public const int GetItemForTipsId = 20052; //如何获得 的物品id
    /// <summary>
    /// Inclusive position ranges: body 1 to 20, normal bag 101 to 599, fashion bag 801 to 950.
    /// Positions between the ranges, such as 600 to 800, belong to none of them.
    /// </summary>
    public static Int16 BODY_START_POS = 1;
    public static Int16 BODY_END_POS = 20;
    public static Int16 BAG_START_POS = 101;
    public static Int16 BAG_END_POS = 599;
    public static Int16 Fashion_BAG_START_POS = 801;
    public static Int16 Fashion_BAG_END_POS = 950;

    /// <summary>
    /// The next four arrays each hold six entries, in the same grade order. Index i of one array
    /// goes with index i of another, so changing the length of one array breaks the grade lookups
    /// that assume six entries.
    /// </summary>
    public static Int16[] qulity_id = { 1, 2, 3, 4, 5, 6 };

    public static String[] quality_img = { "PackageUI_Suitshow_White", "PackageUI_Suitshow_Green", "PackageUI_Suitshow_Bule", "PackageUI_Suitshow_Purple", "PackageUI_Suitshow_Orange", "PackageUI_Suitshow_Yellow" };
    public static String[] equip_grid_quality_img = { "PackageUI_Suitshow_White", "PackageUI_Suitshow_Green", "PackageUI_Suitshow_Bule", "PackageUI_Suitshow_Purple", "PackageUI_Suitshow_Orange", "PackageUI_Suitshow_Yellow" };

    /// <summary>
    /// Colours are built from 0 to 255 channel values divided by 255, with alpha 1.
    /// </summary>
    public static Color[] quality_colors = { new Color(171f/255f, 170f/255f, 151f/255f, 1), new Color(2f / 255f, 169f / 255f, 10f / 255f, 1), new Color(52f / 255f, 149f / 255f, 214f / 255f, 1), new Color(148f / 255f, 50f / 255f, 216f / 255f, 1), new Color(229f / 255f, 114f / 255f, 35 / 255f, 1), new Color(242f / 255f, 72f / 255f, 100 / 255f, 1) };

    /// <summary>
    /// Hex colour strings without '#'. The coloring helpers place them inside square brackets
    /// around text.
    /// </summary>
    public static String[] quality_colors_str = { "abaa97", "02a90a", "3495d6", "9432d8", "e57223", "f24864" };

	//佣兵
	public static String[] mercen_grade_str = {"UI_Baby_Quality_D", "UI_Baby_Quality_C", "UI_Baby_Quality_B", "UI_Baby_Quality_A", "UI_Baby_Quality_S" };
	/// <summary>
	/// Five mercenary grades, D to S. They line up with mercen_grade_str and are indexed by grade
	/// minus 1 in GetMercenGradeIcon.
	/// </summary>
	public static String[] mercen_grade_fontStr ={"D","C","B","A","S"};

	/// <summary>
	/// 按顺序 金币 魔晶 魂 钻石 etc
	/// </summary>
	public static List<int> ItemNumberList = new List<int>() { CoinId, SoulId, HKItemDefine.ExpId, DiamondId };

    /// <summary>
    /// Six key numbers, 3 to 8; the trailing comment names the skill for each key in order.
    /// </summary>
    public static List<int> SpellKeyList = new List<int>() { 3,4,5,6,7,8 }; //技能按键 分别对应时速度攻击、碧眼之父、凛冬之神、死亡翻滚、宵炎之王、圣魂召唤
    public static List<int> NormalSpellList = new List<int>() { 1001, 1002, 1003 ,1005};  //按键3.4.5.6.7.8对应的技能

	/// <summary>
	/// Keys 1 to 13 only; the indexer throws KeyNotFoundException for any other number.
	/// </summary>
	static public Dictionary<int, String> ChinaNumber=new Dictionary<int, string>()
	                                                  {
	                                                  	              {1, "One"},
	                                                  	              {2, "Two"},
	                                                  	              {3, "Three"},
	                                                  	              {4, "Four"},
	                                                  	              {5, "Five"},
	                                                  	              {6, "Six"},
	                                                  	              {7, "Seven"},
	                                                  	              {8, "Eight"},
	                                                  	              {9, "Nine"},
	                                                  	              {10, "Ten"},
	                                                  	              {11, "Eleven"},
	                                                  	              {12, "Twelve"},
	                                                  	              {13, "Thirdteen"}
	                                                  };
	/// <summary>
	/// Ordinal suffixes for 1 to 4 only. GetEnglishNumber clamps its input so that higher numbers
	/// reuse key 4.
	/// </summary>
	static private Dictionary<int, string> EnglishNumber = new Dictionary<int, string>()
	                                                 {
	                                                     {1, "st"},
	                                                     {2, "nd"},
	                                                     {3, "rd"},
	                                                     {4, "th"},
	                                                 };
	/// <summary>
	/// Chapter names for keys 1 to 6; other keys throw when read with the indexer.
	/// </summary>
	static public Dictionary<int, String> ChapterNameDic=new Dictionary<int, string>()
	                                                  {
		                                                  {1, "Gloomy Realm"},
		                                                  {2, "Ancient Prophecy"},
		                                                  {3, "Deity Chronicle"},
		                                                  {4, "Endless War"},
		                                                  {5, "Blazed Conflict"},
		                                                  {6, "Glory Return"},
	                                                  };

	//品质取经验条颜色
	public static String getGradeImg(Byte grade)
	{
		if (grade < 0)
		{
			HKDebug.Error("物品品质配置出错 检查!!", "HKDEBUG");
			return string.Empty;
		}
		// Grades 0 to 5 take this branch. Grades 0 and 1 both give the first sprite, and grade 5
		// gives the fifth.
		if (grade < quality_img.Length)
		{
            if (grade == 0)
            {
                return quality_img[0];
            }
			return quality_img[grade - 1];
		}
		else
		{
			// For grade 6 and above, temp = grade / 6 in integer division. Then grade / temp is at
			// least 6, so the result is always the last sprite. Grade 6 gives 6/1 = 6 and index 5.
			// Grade 13 gives temp 2 and 13/2 = 6, so index 5. Grade 7 gives 7, which the check
			// below clamps to the last entry.
			Int32 temp = grade / quality_img.Length;
			Int32 temp_grade = Mathf.CeilToInt(grade / temp);

			if (temp_grade > quality_img.Length)
			{
				return quality_img[quality_img.Length - 1];
			}
			return quality_img[temp_grade - 1];
		}
	}

    public static String getStoneGradeImg(Byte grade)
    {
        if (grade < 0)
        {
            HKDebug.Error("物品品质配置出错 检查!!", "HKDEBUG");
            return string.Empty;
        }

        // Stone grades use wider bands: 1 is tier 0, 2-3 tier 1, 4-6 tier 2, 7-10 tier 3, 11-13
        // tier 4 and 14 tier 5. Grade 0 and anything above 14 fall back to tier 0, not the top
        // tier.
        switch (grade)
        {
            case 1:
                {
                    return quality_img[0];
                }
            case 2:
            case 3:
                {
                    return quality_img[1];
                }
            case 4:
            case 5:
            case 6:
                {
                    return quality_img[2];
                }
            case 7:
            case 8:
            case 9:
            case 10:
                {
                    return quality_img[3];
                }
            case 11:
            case 12:
            case 13:
                {
                    return quality_img[4];
                }
            case 14:
                {
                    return quality_img[5];
                }
            default:
                {
                    return quality_img[0];
                }
        }
    }

    public static String getEquipGridGradeImg(Byte grade)
    {
        if (grade < 0)
        {
            HKDebug.Error("物品品质配置出错 检查!!", "HKDEBUG");
            return string.Empty;
        }

        // Same linear scheme as getGradeImg but over equip_grid_quality_img: 0 and 1 give entry 0,
        // n from 1 to 5 gives entry n-1, and 6 or more gives the last entry.
        if (grade < equip_grid_quality_img.Length)
        {
            if (grade == 0)
            {
                return equip_grid_quality_img[0];
            }
            return equip_grid_quality_img[grade - 1];
        }
        else
        {
            Int32 temp = grade / equip_grid_quality_img.Length;
            Int32 temp_grade = Mathf.CeilToInt(grade / temp);

            if (temp_grade > equip_grid_quality_img.Length)
            {
                return equip_grid_quality_img[equip_grid_quality_img.Length - 1];
            }
            return equip_grid_quality_img[temp_grade - 1];
        }
    }

	//品质Color 文字颜色
	public static Color getGradeFontColor(Byte grade)
	{
		if (grade < 0)
		{
			HKDebug.Error("物品品质配置出错 检查!!", "HKDEBUG");
			return quality_colors[0];
		}
		// Same linear scheme over quality_colors. GetMagicQuality passes grades 1 to 6 here, which
		// land on entries 0 to 5.
		if (grade < quality_colors.Length)
		{
            if (grade == 0)
            {
                return quality_colors[0];
            }
            return quality_colors[grade - 1];
		}
		else
		{
			Int32 temp = grade/quality_colors.Length;
			Int32 temp_grade = Mathf.CeilToInt(grade / temp);

			if (temp_grade >quality_colors.Length)
			{
				return quality_colors[quality_colors.Length - 1];
			}
			return quality_colors[temp_grade - 1];
		}
	}

    public static Color getGradeFontColor_Stone(Byte grade)
    {
        // Same bands as getStoneGradeImg, over the colour array. Values outside 1 to 14 give the
        // first colour.
        switch (grade)
        {
            case 1:
                {
                    return quality_colors[0];
                }
            case 2:
            case 3:
                {
                    return quality_colors[1];
                }
            case 4:
            case 5:
            case 6:
                {
                    return quality_colors[2];
                }
            case 7:
            case 8:
            case 9:
            case 10:
                {
                    return quality_colors[3];
                }
            case 11:
            case 12:
            case 13:
                {
                    return quality_colors[4];
                }
            case 14:
                {
                    return quality_colors[5];
                }
            default:
                {
                    return quality_colors[0];
                }
        }
    }
	//獲取品質顏色
	public static String getGradeFontColor_Str(Byte grade)
	{
		if (grade < 0)
		{
			HKDebug.Error("物品品质配置出错 检查!!", "HKDEBUG");
			return quality_colors_str[0];
		}
		// Same linear scheme over the hex strings. Grade 3 gives "3495d6", and any grade of 6 or
		// more gives "f24864".
		if (grade < quality_colors_str.Length)
		{
            if (grade == 0)
            {
                return quality_colors_str[0];
            }
            return quality_colors_str[grade - 1];
		}
		else
		{
			Int32 temp = grade / quality_colors_str.Length;
			Int32 temp_grade = Mathf.CeilToInt(grade / temp);

			if (temp_grade > quality_colors_str.Length)
			{
				return quality_colors_str[quality_colors_str.Length - 1];
			}
			return quality_colors_str[temp_grade - 1];
		}
	}

	public static String getGradeFontColor_Stone_Str(Byte grade)
	{
		// Stone banding over the hex strings; for example, grade 9 falls in the 7 to 10 band and
		// returns "9432d8".
		switch (grade)
		{
			case 1:
			{
				return quality_colors_str[0];
			}
			case 2:
			case 3:
			{
				return quality_colors_str[1];
			}
			case 4:
			case 5:
			case 6:
			{
				return quality_colors_str[2];
			}
			case 7:
			case 8:
			case 9:
			case 10:
			{
				return quality_colors_str[3];
			}
			case 11:
			case 12:
			case 13:
			{
				return quality_colors_str[4];
			}
			case 14:
			{
				return quality_colors_str[5];
			}
			default:
			{
				return quality_colors_str[0];
			}
		}
	}
	public static String GetMercenGradeIcon(Byte grade)
	{
		// Grades 1 to 5 map to mercen_grade_str entries 0 to 4 (D to S). Grade 0 and anything
		// above 5 give the D icon.
		switch (grade)
		{
			case 1:
			{
				return mercen_grade_str[0];
			}
			case 2:
			{
				return mercen_grade_str[1];
			}
			case 3:
			{
				return mercen_grade_str[2];
			}
			case 4:
			{
				return mercen_grade_str[3];
			}
			case 5:
			{
				return mercen_grade_str[4];
			}
			default:
			{
				return mercen_grade_str[0];
			}
		}
	}

	/// <summary>
	/// Produces "[hex]text[-]". For example, grade 3 with "Sword" gives "[3495d6]Sword[-]".
	/// </summary>
	public static string ColoringWidthGradeFontColor_str(String str, Byte grade)
	{
		return "[" + HKItemDefine.getGradeFontColor_Str(grade ) + "]" + str + "[-]";
	}
    /// <summary>
    /// Same wrapping, but the colour comes from the stone banding; for example, grade 14 gives
    /// "[f24864]text[-]".
    /// </summary>
    public static string ColoringWidthGradeFontColor_Stone_str(String str, Byte grade)
    {
        return "[" + HKItemDefine.getGradeFontColor_Stone_Str(grade) + "]" + str + "[-]";
    }
	public static Color GetMagicQuality(Int32 equipLevel, Int32 pKey,double keyValue)
	 {
		 // equipLevel is the key into the magic limit table. A missing row logs an error and
		 // returns white instead of a graded colour.
		 var data = HKSingletonMonoBehaviour<HKEquipMagicLimitManager>.GetInstance().GetDataById(equipLevel);
		 if(data==null)
		 {
			 HKDebug.Error("魔法属性数据异常:道具品质等级"+equipLevel, "HKDEBUG");
			 return Color.white;
		 }
		 double max = 0, min = 0;
		 // pKey chooses which min/max pair of the row to use, and HP and MaxHp share the hp range.
		 // Keys 21 to 26 are the elements named in their comments. Any other key leaves both
		 // bounds at 0.
		 switch ( pKey )
		 {
			 case ConvertDefine.PropertyKey.HP:
				 {
					 max = data.hp_max;
					 min = data.hp_min;
					 break;
				 }
			 case ConvertDefine.PropertyKey.MaxHp:
				 {
					 max = data.hp_max;
					 min = data.hp_min;
					 break;
				 }
			 case ConvertDefine.PropertyKey.TurnedTime:
				 {
					 max = data.turned_time_max;
					 min = data.turned_time_min;
					 break;
				 }
			 case ConvertDefine.PropertyKey.Attack:
				 {
					 max = data.attack_max;
					 min = data.attack_min;
					 break;
				 }
			 case ConvertDefine.PropertyKey.Defence:
				 {
					 max = data.defence_max;
					 min = data.defence_min;
					 break;
				 }
			 case ConvertDefine.PropertyKey.Crit:
				 {
					 max = data.crit_max;
					 min = data.crit_min;
					 break;
				 }
			 case ConvertDefine.PropertyKey.CritResistance:
				 {
					 max = data.crit_resistance_max;
					 min = data.crit_resistance_min;
					 break;
				 }
			 case ConvertDefine.PropertyKey.CritMagnification:
				 {
					 max = data.crit_magnification_max;
					 min = data.crit_magnification_min;
					 break;
				 }
			 case ConvertDefine.PropertyKey.CritMagnifitacionReduction:
				 {
					 max = data.crit_magnification_reduction_max;
					 min = data.crit_magnification_reduction_min;
					 break;
				 }
			 case 21: //火
				 {
					 max = data.element_fire_max;
					 min = data.element_fire_min;
					 break;
				 }
			 case 25: //冰
				 {
					 max = data.element_ice_max;
					 min = data.element_ice_min;
					 break;
				 }
			 case 24: //光
				 {
					 max = data.element_light_max;
					 min = data.element_light_min;
					 break;
				 }
			 case 23: //毒
				 {
					 max = data.element_poison_max;
					 min = data.element_poison_min;
					 break;
				 }
			 case 22: //雷
				 {
					 max = data.element_thunder_max;
					 min = data.element_thunder_min;
					 break;
				 }
			 case 26: //风
				 {
					 max = data.element_wind_max;
					 min = data.element_wind_min;
					 break;
				 }
			 default:
				 break;
		 }
         // 占比 = (keyValue - min) / (max - min)；max 与 min 相等时结果为 Infinity 或 NaN
		 var d_max = keyValue - min;
		 max = max-min;
		 var per = d_max/max;
		 // The fraction picks a grade: below 0.1 gives 1, then 0.3, 0.5, 0.7 and 0.9 bound grades
		 // 2 to 5, and the rest is 6. With min 100, max 200 and value 160, per is 0.6, giving
		 // grade 4 and quality_colors[3]. Values below min give a negative fraction and grade 1,
		 // and values above max give grade 6. NaN fails every comparison and ends at 6, and so
		 // does positive infinity.
		 Byte index = 1;
		 if (per < 0.1f)
		 {
			 index = 1;
		 }
		 else if(per<0.3f)
		 {
			 index = 2;
		 }
		 else if(per<0.5f)
		 {
			 index = 3;
		 }
		 else if(per<0.7f)
		 {
			 index = 4;
		 }
		 else if (per < 0.9f)
		 {
			 index = 5;
		 }
		 else
		 {
			 index = 6;
		 }
		return HKItemDefine.getGradeFontColor(index);
	}

	/// <summary>
	/// The position numbers match the slot constants above: 1 WEAPON, 8 RING, 9 Fashion_Weapon, 10
	/// Fashion_Coat, 11 Fashion_Wing. Each group of slots gets two gem type names.
	/// </summary>
	public static List<string> getGemTypeByEquip(int _pos)
	{
		List<string> _returnValue=new List<string >();
		switch (_pos)
		{
			case 1:
			case 9:
			case 8:
				_returnValue.Add("Dragon Eye");
                _returnValue.Add("Dark Obsidian");
				break;
			case 2:
			case 3:
				_returnValue.Add("Emerald Stone");
				_returnValue.Add("Amber Stone");
				break;
			case 4:
			case 5:
			case 11:
				_returnValue.Add("Moonlight Stone");
				_returnValue.Add("Saint Stone");
				break;
			case 6:
			case 7:
			case 10:
				_returnValue.Add("Light Obsidian");
				_returnValue.Add("Violet Stone");
				break;
			// Any other position returns the empty list, not null, so callers can loop over the
			// result without a check.
			default:
				break;
		}
		return _returnValue;
	}
	/// <summary>
	/// The item counts as equipment when its kind is 10 or 18 (EQUIP_TYPE or Fashion_equip_type).
	/// The method reads _data.kind directly, so a null argument throws.
	/// </summary>
	public static bool IsEquip(HKItemDataBase _data)
	{
		if (_data.kind == 10 || _data.kind ==18)
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// True for a position in either bag range, 101 to 599 or 801 to 950, with both ends included.
	/// Body positions are excluded.
	/// </summary>
	public static bool IsInBag(Int32 _pos)
	{
		return IsInNormalBag(_pos) || IsInFashionBag(_pos);
	}
	public static bool IsInNormalBag(Int32 _pos)
	{
		return _pos >= BAG_START_POS && _pos <= BAG_END_POS;
	}

	public static bool IsInFashionBag(Int32 _pos)
	{
		return _pos >= Fashion_BAG_START_POS && _pos <= Fashion_BAG_END_POS;
	}
	/// <summary>
	/// Inclusive range 1 to 20, which covers the slot numbers 1 to 11 defined above.
	/// </summary>
	public static bool IsInBody(Int32 _pos)
	{
		return _pos >= BODY_START_POS && _pos <= BODY_END_POS;
	}
    /// <summary>
    /// 根据物品类型返回提示窗口类型
    /// </summary>
    public static HKUIDefine.WindowType GetItemTipsByItemType(HKItemDataBase _itemModel)
	{
	    // Equipment opens the equipment tips window; every other item falls back to the common
	    // tips window.
	    if (_itemModel.IsEquip())
	    {
	        return HKUIDefine.WindowType.EquIpItemTipsWindow;
	    }
	    return HKUIDefine.WindowType.CommonItemTipsWindow;
	}

    public static String GetEnglishNumber(Int32 _number)
    {
        // Numbers above 4 are clamped to 4, so 5, 11 and 21 all return "th". Zero or a negative
        // number is not a key and makes the indexer throw.
        Int32 _rumber = _number > 4 ? 4 : _number;
        return EnglishNumber[_rumber];
    }

    /// <summary>
    /// 物品大类(kind)
    /// </summary>
    public enum ItemType
    {
        Equipment = 10,     //装备
    }
}
