/*
 * Collects sprite and combat definitions: element and player-state enums, a static element table,
 * converters between elements and states, resource path lookups and battle event ids. Fire through
 * Wind carry the same values, 1 to 6, in both HKElementDefine and HKPlayerState. None, however, is
 * 0 for elements and -1 for states, and state 0 is Human. The converters map each element to the
 * state of the same name and send everything else to None. The avatar and effect path lookups know
 * only Fire and Light.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class HKSpriteDefine
{
	public const string KEYFRAME_BIND_WEAPON_01 = "keyFrameBindWeaopon01";

	/// <summary>
	/// Filled once by the static constructor. Each of the six real elements is a key paired with
	/// exactly one other, forming the single cycle Fire, Ice, Poison, Light, Thunder, Wind and back
	/// to Fire. None is not a key, so indexing the table with it throws KeyNotFoundException, while
	/// TryGetValue returns false.
	/// </summary>
	public static Dictionary<HKSpriteDefine.HKElementDefine, HKSpriteDefine.HKElementDefine> m_kezhiElementDefine;

	/// <summary>
	/// Builds the table in a local and assigns the field only when it is complete; Add throws on a
	/// repeated key, so each element may be listed once.
	/// </summary>
	static HKSpriteDefine()
	{
		Dictionary<HKSpriteDefine.HKElementDefine, HKSpriteDefine.HKElementDefine> dictionary = new Dictionary<HKSpriteDefine.HKElementDefine, HKSpriteDefine.HKElementDefine>();
		dictionary.Add(HKSpriteDefine.HKElementDefine.Fire, HKSpriteDefine.HKElementDefine.Ice);
		dictionary.Add(HKSpriteDefine.HKElementDefine.Wind, HKSpriteDefine.HKElementDefine.Fire);
		dictionary.Add(HKSpriteDefine.HKElementDefine.Thunder, HKSpriteDefine.HKElementDefine.Wind);
		dictionary.Add(HKSpriteDefine.HKElementDefine.Light, HKSpriteDefine.HKElementDefine.Thunder);
		dictionary.Add(HKSpriteDefine.HKElementDefine.Poison, HKSpriteDefine.HKElementDefine.Light);
		dictionary.Add(HKSpriteDefine.HKElementDefine.Ice, HKSpriteDefine.HKElementDefine.Poison);
		HKSpriteDefine.m_kezhiElementDefine = dictionary;
	}

	/// <summary>
	/// Element None, or any value outside the enum, falls to the default and yields
	/// HKPlayerState.None (-1), not Human (0).
	/// </summary>
	public static HKSpriteDefine.HKPlayerState GetPlayerStatebyElment(HKSpriteDefine.HKElementDefine _elment)
	{
		switch(_elment)
		{
		case HKSpriteDefine.HKElementDefine.Fire:
			return HKSpriteDefine.HKPlayerState.Fire;
		case HKSpriteDefine.HKElementDefine.Thunder:
			return HKSpriteDefine.HKPlayerState.Thunder;
		case HKSpriteDefine.HKElementDefine.Poison:
			return HKSpriteDefine.HKPlayerState.Poison;
		case HKSpriteDefine.HKElementDefine.Light:
			return HKSpriteDefine.HKPlayerState.Light;
		case HKSpriteDefine.HKElementDefine.Ice:
			return HKSpriteDefine.HKPlayerState.Ice;
		case HKSpriteDefine.HKElementDefine.Wind:
			return HKSpriteDefine.HKPlayerState.Wind;
		default:
			return HKSpriteDefine.HKPlayerState.None;
		}
	}

	/// <summary>
	/// Human, Assassin, MoWu and None all give HKElementDefine.None. For Fire through Wind the
	/// result has the same number as the input; for example, Light is 4 in both enums.
	/// </summary>
	public static HKSpriteDefine.HKElementDefine GetElmentByPlayerState(HKSpriteDefine.HKPlayerState _state)
	{
		switch(_state)
		{
		case HKSpriteDefine.HKPlayerState.Fire:
			return HKSpriteDefine.HKElementDefine.Fire;
		case HKSpriteDefine.HKPlayerState.Thunder:
			return HKSpriteDefine.HKElementDefine.Thunder;
		case HKSpriteDefine.HKPlayerState.Poison:
			return HKSpriteDefine.HKElementDefine.Poison;
		case HKSpriteDefine.HKPlayerState.Light:
			return HKSpriteDefine.HKElementDefine.Light;
		case HKSpriteDefine.HKPlayerState.Ice:
			return HKSpriteDefine.HKElementDefine.Ice;
		case HKSpriteDefine.HKPlayerState.Wind:
			return HKSpriteDefine.HKElementDefine.Wind;
		default:
			return HKSpriteDefine.HKElementDefine.None;
		}
	}

	/// <summary>
	/// Only Fire and Light have a transformed avatar path; every other state, Human included,
	/// returns string.Empty, never null.
	/// </summary>
	public static string GetTurnedAvatarByElment(HKSpriteDefine.HKPlayerState _state)
	{
		string result = string.Empty;
		switch(_state)
		{
		case HKSpriteDefine.HKPlayerState.Fire:
			result = "HKSprite/HKHero/CH_Evil_Fire_Suit01";
			break;
		case HKSpriteDefine.HKPlayerState.Light:
			result = "HKSprite/HKHero/CH_Holy_Light_Siut03";
			break;
		}
		return result;
	}

	/// <summary>
	/// The same two-state lookup as the avatar path, written as nested ifs: Fire gives the
	/// Holy_Fire transform effect and Light the Holy_Light one. Every other state gives
	/// string.Empty.
	/// </summary>
	public static string GetTurnedEffectByElment(HKSpriteDefine.HKPlayerState _state)
	{
		string result = string.Empty;
		if(_state != HKSpriteDefine.HKPlayerState.Fire)
		{
			if(_state == HKSpriteDefine.HKPlayerState.Light)
			{
				result = "FX/CH/CH_Holy_Light/FX_CH_Holy_Light_Trans";
			}
		}
		else
		{
			result = "FX/CH/CH_Holy_Fire/FX_CH_Holy_Fire_Trans_02";
		}
		return result;
	}

	/// <summary>
	/// Unlike the path lookups, an unknown state returns null rather than an empty string. Only
	/// Human, Assassin and MoWu have names, so an element state such as Fire gives null.
	/// </summary>
	public static string GetOccName(HKSpriteDefine.HKPlayerState _state)
	{
		if(_state == HKSpriteDefine.HKPlayerState.Human)
		{
			return "Berserker";
		}
		if(_state == HKSpriteDefine.HKPlayerState.Assassin)
		{
			return "Assassin";
		}
		if(_state != HKSpriteDefine.HKPlayerState.MoWu)
		{
			return null;
		}
		return "Wizard";
	}

	/// <summary>
	/// Pairs an element with a count; a new instance holds None and 0.
	/// </summary>
	public class ElmentUnit
	{
		public HKSpriteDefine.HKElementDefine type;

		public int num;
	}

	/// <summary>
	/// Model names with no directory part, unlike the HKSprite/HKHero paths returned by
	/// GetTurnedAvatarByElment.
	/// </summary>
	public class HKHeroModelPath
	{
		public const string HUMAIN_PATH = "CH_H001_Man";

		public const string HUMAN_WOMAN_PATH = "CH_H002_Suit01";

		public const string GHOST_PATH = "CH_H001_Ghost";
	}

	/// <summary>
	/// 战斗事件id (HKEventSystem)
	/// </summary>
	public class HKSpriteEvent
	{
		public const int INJURED_DAM = 1401;			// object[] { 受伤者 HKSpriteData, int 伤害 }
		public const int ROBOT_INJURED_DAM = 1402;		// object[] { 机器人 HKSpriteL, int 伤害, int 攻击者id }
		public const int OPEN_HERO_TRIGGER = 1403;		// object[] { 死亡的精灵, 复活他的精灵 }
		public const int CLOSE_HERO_TRIGGER = 1404;		// 同上
		public const int PLAYER_HP_CHANGE = 1405;		// 主角的 HKSpriteData
	}

	public enum DeadActionStage
	{
		Start,
		End
	}

	public enum HKDisableAction
	{
		SPELL,
		Run,
		BUFF,
		ANIMATOR,
		ROTATE,
		INJURED,
		DEAD,
		MEDICINE,
		NOT_CUT_BLOOD,
		LOCK,
		HIT_ACTION
	}

	public enum HKElementDefine
	{
		None,
		Fire,
		Thunder,
		Poison,
		Light,
		Ice,
		Wind
	}

	public enum HKMonsterTypes
	{
		Normal,
		Elite,
		Boss
	}

	/// <summary>
	/// Assassin jumps to 100, so MoWu is 101 and values 7 to 99 are unnamed.
	/// </summary>
	public enum HKPlayerState
	{
		None = -1,
		Human,
		Fire,
		Thunder,
		Poison,
		Light,
		Ice,
		Wind,
		Assassin = 100,
		MoWu
	}

	/// <summary>
	/// Friend and Friendly share the value 2, and Neutrality follows Enemy as 1. Because of the
	/// shared value, ToString on 2 may give either name, and a switch can list only one of the two
	/// as a case label.
	/// </summary>
	public enum HKSpritePower
	{
		Friend = 2,
		Friendly = 2,
		Enemy = 0,
		Neutrality,
		Scuffle = 3
	}

	public enum HKSpriteType
	{
		Player,
		Monster,
		Npc,
		TriggerMonsterBirth
	}

	/// <summary>
	/// Numbered from 1, so role is 1, monster 2 and mercen 3, and the default 0 matches no member.
	/// </summary>
	public enum ServerSpriteType
	{
		role = 1,
		monster,
		mercen
	}

	/// <summary>
	/// Also numbered from 1, but the same number means a different kind than in ServerSpriteType: 1
	/// is Monster here and role there.
	/// </summary>
	[Serializable]
	public enum SpriteType
	{
		Monster = 1,
		PlotNpc,
		Hero,
		OtherPlayer,
		BuildingMonster
	}
}
