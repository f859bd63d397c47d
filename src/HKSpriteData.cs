/*
 * A plain attribute bag shared by every kind of sprite, covering stats, progression, currencies
 * and recovery timers. It adds helpers for the combined diamond count, clamped HP changes and
 * shallow copies.
 */
using System;

/// <summary>
/// 精灵数据：英雄、玩家、怪物、NPC共用的属性
/// </summary>
public class HKSpriteData
{
    public int id;
    public string m_name_i18n;
    public int occupation;
    public int m_element;
    public int m_type;
    public int modelId;
    public int damage_type;
    public float spell_link_odds;

    public int level;
    public int last_level;
    public long curr_exp;
    public long last_exp;
    public long next_level_exp;
    public int power;

    public int hp;
    public int hp_max;
    public int attack;
    public int defence;
    public int attackSpeed;
    public int critical;
    public int critical_break;
    public int critical_multiple;
    public int critical_break_multiple;
    public float move_speed;
    public float turned_life_time;

    public int elment_fire;
    public int elment_ice;
    public int elment_light;
    public int elment_poison;
    public int elment_thunder;
    public int elment_wind;

    public int energy;
    public int max_energy;
    public float Sp_Recover_Time;
    public float Sp_Recover_Unit_Time;
    public int Sp_Recover_Unit_Value;

    public int queromitDiceTimes;
    public int QueromitDice_buyNum;
    public float QueromitDice_Recover_time;
    public float QueromitDice_Recover_Unit_Time;
    public int QueromitDice_Recover_Unit_Value;

    public int gold;
    public int Diamond;
    public int BindDiamond;
    public int VipLevel;
    public int guildDonation;
    public int currHonor;
    public int currTitleIntegral;
    public int currPVPVigor;
    public int maxPVPVigor;

    //钻石总数 = 钻石 + 绑定钻石
    public int GetAllDiamond()
    {
        return Diamond + BindDiamond;
    }

    //设置当前血量，限制在 0 到 hp_max 之间
    public void ModifyHP(int _hp)
    {
        // Clamps to 0..hp_max. With hp_max 100, ModifyHP(130) gives 100 and ModifyHP(-20) gives 0.
        hp = Math.Max(0, Math.Min(_hp, hp_max));
    }

    //受到伤害
    public void HarmHP(int _dam)
    {
        // Goes through the same clamp, so negative damage heals up to hp_max. For example, hp 50
        // with hp_max 100 and HarmHP(20) leaves 30.
        ModifyHP(hp - _dam);
    }

    public HKSpriteData HKClone()
    {
        // MemberwiseClone copies every field. All fields are value types or immutable strings, so
        // later edits to the clone do not show up in the source.
        return (HKSpriteData)MemberwiseClone();
    }
}
