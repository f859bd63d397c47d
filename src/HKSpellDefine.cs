/*
 * Holds spell enums and one helper that turns a numeric slot index into a shortcut key. Indexes 1
 * and 2 give normal attack and roll. Each of the three spell keys answers to two indexes set three
 * apart, so 3 and 6 both give Spell01 and 5 and 8 both give Spell03. Any other index is logged as
 * an error and mapped to None.
 */
using System;

public class HKSpellDefine
{
	public static int NEXT_TRANSLATE_ID;

	public static HKSpellDefine.SpellShortKey TranslateIndexToShortKey(int _index)
	{
		switch(_index)
		{
		case 3:
		case 6:
			return HKSpellDefine.SpellShortKey.Spell01;
		case 4:
		case 7:
			return HKSpellDefine.SpellShortKey.Spell02;
		case 5:
		case 8:
			return HKSpellDefine.SpellShortKey.Spell03;
		case 1:
			return HKSpellDefine.SpellShortKey.NormalAttack;
		case 2:
			return HKSpellDefine.SpellShortKey.Roll;
		}
		// Reached for 0, for negative indexes and for anything above 8; None is the last member of
		// SpellShortKey, value 5.
		HKDebug.Error("快捷键转换制定错误", "HKDEBUG");
		return HKSpellDefine.SpellShortKey.None;
	}

	public enum AttackRangeType
	{
		Point,
		Line,
		Sector,
		Round
	}

	public enum AttackStageType
	{
		Start,
		Hit
	}

	public enum HKSpellTrigger
	{
		Attack,
		Time
	}

	public enum QteStyles
	{
		TouchScreenOfSoon
	}

	public enum SkillTreeType
	{
		ManHero,
		ManEling,
		ManShengling,
		WomanHero,
		WomanEling,
		WomanShengling
	}

	public enum SpellAttackType
	{
		Physics,
		KeyFrame,
		/// <summary>
		/// The explicit 4 leaves values 2 and 3 unnamed, so Mother is 5 and Interval is 6.
		/// </summary>
		Bullet = 4,
		Mother,
		Interval
	}

	public enum SpellDamType
	{
		Normal,
		Critical
	}

	[Serializable]
	public enum SpellHitDirection
	{
		source_front,
		target_back
	}

	public enum SpellIntervalTimeType
	{
		SpellStartAndEnd,
		CustomTime
	}

	public enum SpellPlayStage
	{
		A1,
		A2,
		A3,
		AttackKeyStage,
		None
	}

	public enum SpellShortKey
	{
		NormalAttack,
		Roll,
		Spell01,
		Spell02,
		Spell03,
		None
	}

	public enum SpellStageType
	{
		Spell_Start,
		Spell_End
	}

	public enum HitMoveType
	{
		Hit,
		Hit_Back,
		Hit_Down
	}
}
