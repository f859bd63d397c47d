/*
 * Maps game concepts to sprite name strings for UI code: module types, elements, player states,
 * occupations, payment types and power categories. Everything is static, and nothing is ever
 * written after the field initialisers. Fixed names sit in public fields, and the lookup methods
 * switch on an enum or an integer and return a name. An unmatched value gives an empty string from
 * the module and pay-type lookups, null from the four element lookups, and the default head icon
 * from the occupation lookup. PowerIconDict pairs integer keys with a label and icon through
 * HKUIPowerUnit, and HKPowerEnum's values are meant to be used as its keys.
 */
using System;
using System.Collections.Generic;
using HKH8640;
using U3D;
using UnityEngine;
using UnityEngine.UI;
using Object = System.Object;

public class HKIconDefine
{
	/// <summary>
	/// The three head icons below are the values getHeadIconByOcc picks from.
	/// </summary>
	public static string city_head_liemo_ico = "UI_Main_Character02";
	
	public static string city_head_anying_ico = "UI_Main_Character01";
	
	public static string city_head_mowu_ico = "UI_Main_Character03";

	public static string noRoleDataImg = "UI_Login_Add";

	//聊天频道 头部ico 
	public static string chat_gonggao = "Icon_Chat_Xitonggonggao";
	/// <summary>
	/// chat_duiyou and chat_zudui below resolve to the same sprite name, so both show the same
	/// header icon.
	/// </summary>
	public static string chat_email = "Icon_Chat_Youjian";
	public static string chat_world = "Icon_Chat_Shijie";
	public static string chat_banghui = "Icon_Chat_Banghui";
	public static string chat_duiyou = "Icon_Chat_Zudui";
	public static string chat_zudui = "Icon_Chat_Zudui";
	
	/// <summary>
	/// Closed and open variants of the same chat entry; the open one is the closed name with an
	/// "_Open" suffix.
	/// </summary>
	public static string chat_main_close = "Icon_Chat_Youjian";

	public static string chat_main_open = "Icon_Chat_Youjian_Open";
	
	public static string Attack_ico = "Icon_Attribute_GongJi";
	public static string Hp_ico = "Icon_Attribute_ShengMing";
	public static string Crit_ico = "Icon_Attribute_BaoJi";
	public static string Crit_resistance_ico = "Icon_Attribute_BaoJiKangXing";
	public static string Defense_ico = "Icon_Attribute_FangYu";
	public static string Soul_ico = "Icon_Attribute_HunZhi";
	public static string Crit_magnification_ico = "Icon_Attribute_BaoShangBeiLv";
	public static string Crit_magnification_reduction_ico = "Icon_Attribute_BaoShangKangXing";
	/// <summary>
	/// TurnedTime reuses the sprite of Soul_ico, so both attributes show the same icon.
	/// </summary>
	public static string TurnedTime = "Icon_Attribute_HunZhi";



	public static string Fight_Value_ico = "Icon_Attribute_ZhanLi";    //icon  战力
	public static string Job_ico = "Icon_Attribute_ZhiYe";             //icon  职业
	public static string exp_ico = "Icon_Attribute_JingYang";          //icon  经验值
	public static string level_ico = "Icon_Attribute_DengJi";          //icon  等级

	/// <summary>
	/// Paired up/down arrows for the two sides of an element matchup.
	/// </summary>
	public static string elment_Restraint = "Icon_PowerUp";
	public static string elment_Be_Restrained = "Icon_PowerDown";

	
	/// <summary>
	/// Keys run from 1 to 7, and HKPowerEnum's three values are keys 1 to 3. Reading a missing key
	/// with the indexer throws KeyNotFoundException, so use TryGetValue for values from outside.
	/// Several icons are shared with the attribute fields above; for example, key 3 uses the same
	/// sprite as Attack_ico.
	/// </summary>
	public static Dictionary<int, HKUIPowerUnit> PowerIconDict=new Dictionary<int, HKUIPowerUnit>
	{
		{1, new HKUIPowerUnit("Distance power","Icon_Attribute_YuanCheng")},//"远程战力"
		{2, new HKUIPowerUnit("Dock power","Icon_Attribute_BaoJi")},//"暴击战力"
		{3, new HKUIPowerUnit("DMG power","Icon_Attribute_GongJi")},//"伤害战力"
		{4, new HKUIPowerUnit("Difficulty","Icon_Attribute_Element06")},//"难度战力"
		{5, new HKUIPowerUnit("Melee power","Icon_Attribute_JinZhan")},//"近战战力"
		{6, new HKUIPowerUnit("Recover power","Icon_Attribute_ShengMing")},//"恢复战力"
		{7, new HKUIPowerUnit("DEF power","Icon_Attribute_FangYu")},//"防御战力"
	};
	/// <summary>
	/// 跟策划确定的 模块没有文字
	/// </summary>
	public static string GetModuleIconByType(HKModuleDefine.moduleType _type)
	{
		// The empty string is the result for None, for sceneName, AutoFight and cityHeadIco, and
		// for any value without a case. Callers therefore get "" rather than null when there is no
		// icon.
		String _content = string.Empty;
		switch (_type)
		{
			case HKModuleDefine.moduleType.None:
				break;
			case HKModuleDefine.moduleType.Bag:
				_content = "UI_Main_Icon_Package";
				break;
			case HKModuleDefine.moduleType.Skill:
				_content = "UI_Main_Icon_Skill";
				break;
			case HKModuleDefine.moduleType.Achieve:
				_content = "UI_Main_Icon_Achievement";
				break;
			case HKModuleDefine.moduleType.Mercen:
				_content = "UI_Main_Icon_Baby";
				break;
			case HKModuleDefine.moduleType.ShuangSheng:
				_content = "UI_Main_Icon_Trans";
				break;
			case HKModuleDefine.moduleType.Mall:
				_content = "UI_Main_Icon_Shop";
				break;
			case HKModuleDefine.moduleType.JiTan:
				_content = "UI_Main_Icon_Altar";
				break;
			
			// Many modules share a sprite: PaiMai and Mall, JingJiChang and HuntKill, Achieve and
			// RankingList, Signin and MiShi. Growup, Inlay and GemMake use the Bag icon, and
			// MercenJinjie and MercenTunshi use the Mercen icon.
			case HKModuleDefine.moduleType.PaiMai:
				_content = "UI_Main_Icon_Shop";
				break;
			
			case HKModuleDefine.moduleType.JingJiChang:
				_content = "UI_Main_Icon_PVP";
				break;
			
			case HKModuleDefine.moduleType.LeiTai:
				_content = "UI_Main_Icon_Contest";
				break;
			case HKModuleDefine.moduleType.HuntKill:
				_content = "UI_Main_Icon_PVP";
				break;
			case HKModuleDefine.moduleType.RankingList:
				_content = "UI_Main_Icon_Achievement";
				break;
			case HKModuleDefine.moduleType.Signin:
				_content = "UI_Main_Icon_Chamber";
				break;
			case HKModuleDefine.moduleType.Group:
				_content = "UI_Main_Icon_Union";
				break;
			case HKModuleDefine.moduleType.MiShi:
				_content = "UI_Main_Icon_Chamber";
				break;
			case HKModuleDefine.moduleType.Rune:
				_content = "UI_Main_Icon_Skill";
				break;
			case HKModuleDefine.moduleType.ShiLian:
				_content = "UI_Main_Icon_Practise";
				break;
			case HKModuleDefine.moduleType.Dungeon:
				_content = "UI_Main_Icon_Gold-ore";
				break;
			case HKModuleDefine.moduleType.worldMap:
				_content = "UI_Fight_Map_Figure";
				break;
			case HKModuleDefine.moduleType.sceneName:
				_content = string.Empty;
				break;
            case HKModuleDefine.moduleType.AutoFight:
                _content = string.Empty;
                break;
			case HKModuleDefine.moduleType.cityHeadIco:
				_content = string.Empty;
				break;
            case HKModuleDefine.moduleType.Growup:
                _content = "UI_Main_Icon_Package";
                break;
            case HKModuleDefine.moduleType.Inlay:
                _content = "UI_Main_Icon_Package";
                break;
            case HKModuleDefine.moduleType.GemMake:
                _content = "UI_Main_Icon_Package";
                break;
            case HKModuleDefine.moduleType.MercenJinjie:
                _content = "UI_Main_Icon_Baby";
                break;
			case HKModuleDefine.moduleType.MercenTunshi:
                _content = "UI_Main_Icon_Baby";
                break;
		}

		return _content;
	}

	/// <summary>
	/// The element-to-number pairing is Ice 01, Fire 02, Light 03, Wind 04, Thunder 05 and Poison
	/// 06. The three HKElementDefine lookups share this pairing, and so does the HKPlayerState
	/// lookup further down. An element without a case falls through to null.
	/// </summary>
	public static string GetAttributeIconByElement(HKSpriteDefine.HKElementDefine _element)
	{
		switch (_element)
		{
			case HKSpriteDefine.HKElementDefine.Fire:
				return "Icon_Attribute_Element02";
			case HKSpriteDefine.HKElementDefine.Thunder:
				return "Icon_Attribute_Element05";
			case HKSpriteDefine.HKElementDefine.Poison:
				return "Icon_Attribute_Element06";
			case HKSpriteDefine.HKElementDefine.Light:
				return "Icon_Attribute_Element03";
			case HKSpriteDefine.HKElementDefine.Ice:
				return "Icon_Attribute_Element01";
			case HKSpriteDefine.HKElementDefine.Wind:
				return "Icon_Attribute_Element04";
		}
		return null;
	}
	/// <summary>
	/// Same numbering as GetAttributeIconByElement, but without the "Attribute" part of the name;
	/// for example, Fire gives "Icon_Element02". Other values give null.
	/// </summary>
	public static string GetIconNameByElement(HKSpriteDefine.HKElementDefine _element)
	{
		switch (_element)
		{
			case HKSpriteDefine.HKElementDefine.Fire:
				return "Icon_Element02";
			case HKSpriteDefine.HKElementDefine.Thunder:
				return "Icon_Element05";
			case HKSpriteDefine.HKElementDefine.Poison:
				return "Icon_Element06";
			case HKSpriteDefine.HKElementDefine.Light:
				return "Icon_Element03";
			case HKSpriteDefine.HKElementDefine.Ice:
				return "Icon_Element01";
			case HKSpriteDefine.HKElementDefine.Wind:
				return "Icon_Element04";
		}
		return null;
	}

	//属性灰ico
	public static String GetGrayIconNameByElment(HKSpriteDefine.HKElementDefine _elementState)
	{

		// Each name is the GetIconNameByElement name plus "_Unchecked"; for example, Ice gives
		// "Icon_Element01_Unchecked". Unlisted elements give null.
		switch (_elementState)
		{
			case HKSpriteDefine.HKElementDefine.Fire:
				return "Icon_Element02_Unchecked";
			case HKSpriteDefine.HKElementDefine.Thunder:
				return "Icon_Element05_Unchecked";
			case HKSpriteDefine.HKElementDefine.Poison:
				return "Icon_Element06_Unchecked";
			case HKSpriteDefine.HKElementDefine.Light:
				return "Icon_Element03_Unchecked";
			case HKSpriteDefine.HKElementDefine.Ice:
				return "Icon_Element01_Unchecked";
			case HKSpriteDefine.HKElementDefine.Wind:
				return "Icon_Element04_Unchecked";
		}
		return null;
	}
	//属性引力 头部 图标
	public static string GetHeadIconNameByElement(HKSpriteDefine.HKPlayerState _elementState)
	{
		// The input is HKSpriteDefine.HKPlayerState, not HKElementDefine. Only its six element
		// members have a case, so any other state returns null and callers must check for it.
		switch (_elementState)
		{
			case HKSpriteDefine.HKPlayerState.Fire:
				return "Icon_Trans_Element02";
			case HKSpriteDefine.HKPlayerState.Thunder:
				return "Icon_Trans_Element05";
			case HKSpriteDefine.HKPlayerState.Poison:
				return "Icon_Trans_Element06";
			case HKSpriteDefine.HKPlayerState.Light:
				return "Icon_Trans_Element03";
			case HKSpriteDefine.HKPlayerState.Ice:
				return "Icon_Trans_Element01";
			case HKSpriteDefine.HKPlayerState.Wind:
				return "Icon_Trans_Element04";
		}
		return null;
	}

	/// <summary>
	/// Occupation 100 and 101 select their own head icons. Both 0 and every other value fall back
	/// to city_head_liemo_ico; for example, occ 5 returns the same name as occ 0.
	/// </summary>
	public static string getHeadIconByOcc(int occ)
	{
		if (occ == 0) {
			return city_head_liemo_ico;
		}
		if (occ == 100) {
			return city_head_anying_ico;
		}
		if (occ == 101) {
			return city_head_mowu_ico;
		}
		return city_head_liemo_ico;
	}

    public static string GetPayTypeIcon(int _payType)
    {
        String _result = string.Empty;
        // Pay types 1 to 3 ask CommonTools.GetIconByType for the treasure icon, so those names
        // live outside this class. Types 4 and 5 return fixed names. Any other number returns an
        // empty string.
        switch (_payType)
        {
            case 1:  //钻石
                _result = CommonTools.GetIconByType(HKTreaSureDefine.TreaSureType.Diamond);
                break;
            case 2:  //金币
                _result = CommonTools.GetIconByType(HKTreaSureDefine.TreaSureType.Gold);
                break;
            case 3:  //荣誉
                _result = CommonTools.GetIconByType(HKTreaSureDefine.TreaSureType.Honor);
                break;
            case 4:  //魔晶
                _result = "Icon_MoJing";
                break;
            case 5:  //帮贡
                _result = "UI_Union_Money";        
                break;
        }
        return _result;
    }
	/// <summary>
	/// 元素说明界面的三种攻击战力, 值是 PowerIconDict 的键
	/// </summary>
	public enum HKPowerEnum
	{
		/// <summary>
		/// These three numbers are also keys 1 to 3 of PowerIconDict, so casting a value to int
		/// gives its label and icon entry.
		/// </summary>
		PER_ATK_TYPE_1 = 1,
		PER_ATK_TYPE_2 = 2,
		PER_ATK_TYPE_3 = 3,
	}
}
