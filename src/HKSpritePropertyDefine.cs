/*
 * Defines integer keys for sprite properties, a static table that maps each key to display
 * metadata, and setters that write values received for a sprite into its HKSpriteData.
 * InitProperty must run once before any int SetValue call, because that overload reads the table
 * entry for the key without a null check. The int overload on HKSpriteL broadcasts event 1060 with
 * one shared HKProperty and then passes the value to the HKSpriteData overload. The long and float
 * overloads cover experience, movement speed and unseal time. Changes to currencies broadcast
 * event 1090 with the key, and gains can show a role message once the main city has been entered.
 */
using System;
using System.Collections.Generic;
public class HKSpritePropertyDefine
{
    public const int MAX_HP = 1;                     //生命上限
    public const int CURR_HP = 2;                    //当前生命
    public const int MP = 3;                         //兵灵上限
    public const int CURR_MP = 4;                    //当前兵灵
    public const int MAX_SP = 5;                     //点击获得能量
    public const int CURR_SP = 6;                    //当前能量
    public const int QUEROMIT_DICE_TIMES = 7;        //骰子剩余次数
    public const int TURNED_LIFE_TIME = 8;           //解开魂兵
    public const int ATTACK = 9;                     //攻击力
    public const int DEFENCE = 10;                   //防御力
    public const int CRT = 11;                       //暴击值
    public const int CRT_RESISTANCE = 12;            //暴击抗性
    public const int CRT_MAGNIFICATION = 13;         //暴击倍率
    public const int CRT_MAGNIFICATION_REDUCTION = 14; //暴击减伤
    public const int MOVE_SPEED = 15;                //移动速度
    public const int ATTACK_SPEED = 16;              //攻击速度
    public const int POWER_COUNT = 17;               //战力
    public const int CURR_HONOR = 18;                //当前荣耀点
    public const int CURR_TITLEINTEGRAL = 19;        //当前称号积分
    public const int CURR_PVPVIGOR = 20;             //pvp精力
    public const int ELMENT_FIRE = 21;               //元素火
    public const int ELMENT_THUNDER = 22;            //元素雷
    public const int ELMENT_POISON = 23;             //元素毒
    public const int ELMENT_LIGHT = 24;              //元素光
    public const int ELMENT_ICE = 25;                //元素冰水
    public const int ELMENT_WIND = 26;               //元素风
    public const int LIMIT_VIGOR = 28;               //最大精力值
    public const int LEVEL = 100;                    //等级
    public const int CURR_EXP = 101;                 //经验值
    public const int CURR_GOLD = 102;                //金币
    public const int CURR_DIAMOND = 103;             //钻石
    public const int CURR_BIND_DIAMOND = 104;        //绑定钻石
    public const int NEXT_LEVEL_EXP = 105;           //升级经验
    public const int GUILD_DONATION = 107;           //公会贡献
    public const int VIP_LEVEL = 108;                //vip等级 
 
    /// <summary>
    /// Percentage-bonus keys are registered under the same display names as their base stats, and
    /// GetPropertyIconName maps each one to the base stat's icon.
    /// </summary>
    public const int ADD_ATTACK_PERCENT = 500;
    public const int ADD_DEFENSE_PERCENT = 501;
    public const int ADD_MAXHP_PERCENT = 502;
    public const int ADD_CRIT_PERCENT = 503;
    public const int ADD_CRIT_RESISTANCE_PERCENT = 504;
    public const int ADD_CRIT_MAG_PERCENT = 505;
    public const int ADD_CRIT_MAG_RED_PERCENT = 506;
    public const int ADD_TURNED_TIME_PERCENT = 507;
    //初始化
    public static Dictionary<int, HKPropertyType> PropertyType = new Dictionary<int, HKPropertyType>();
    /// <summary>
    /// The optional callback runs only after all entries exist, so chained startup work can already
    /// look up any key.
    /// </summary>
    public static void InitProperty(Action _action)
    {
        PropertyType.Add(MAX_HP, new HKPropertyType(MAX_HP, "HP"));
        PropertyType.Add(CURR_HP, new HKPropertyType(CURR_HP, "Current HP"));
        PropertyType.Add(MP, new HKPropertyType(MP, "Max MP"));
        PropertyType.Add(CURR_MP, new HKPropertyType(CURR_MP, "MP"));
        PropertyType.Add(MAX_SP, new HKPropertyType(MAX_SP, "Energy received", true));
        PropertyType.Add(CURR_SP, new HKPropertyType(CURR_SP, "Current energy", true));
        PropertyType.Add(TURNED_LIFE_TIME, new HKPropertyType(TURNED_LIFE_TIME, "Unseal Soul", 3, true));
        PropertyType.Add(ELMENT_FIRE, new HKPropertyType(ELMENT_FIRE, "Fire Element"));
        PropertyType.Add(ELMENT_ICE, new HKPropertyType(ELMENT_ICE, "Water Element"));
        PropertyType.Add(ELMENT_LIGHT, new HKPropertyType(ELMENT_LIGHT, "Light Element"));
        PropertyType.Add(ELMENT_POISON, new HKPropertyType(ELMENT_POISON, "Poison Element"));
        PropertyType.Add(ELMENT_THUNDER, new HKPropertyType(ELMENT_THUNDER, "Thunder Element"));
        PropertyType.Add(ELMENT_WIND, new HKPropertyType(ELMENT_WIND, "Wind Element"));
        PropertyType.Add(ATTACK, new HKPropertyType(ATTACK, "ATK"));
        PropertyType.Add(DEFENCE, new HKPropertyType(DEFENCE, "DEF"));
        PropertyType.Add(CRT, new HKPropertyType(CRT, "CRIT"));
        PropertyType.Add(CRT_RESISTANCE, new HKPropertyType(CRT_RESISTANCE, "CRIT Resistant"));
        PropertyType.Add(CRT_MAGNIFICATION, new HKPropertyType(CRT_MAGNIFICATION, "CRIT DMG Rate"));
        PropertyType.Add(CRT_MAGNIFICATION_REDUCTION, new HKPropertyType(CRT_MAGNIFICATION_REDUCTION, "CRIT DMG Resistant"));
        PropertyType.Add(MOVE_SPEED, new HKPropertyType(MOVE_SPEED, "Moving Speed"));
        PropertyType.Add(ATTACK_SPEED, new HKPropertyType(ATTACK_SPEED, "ATK Speed"));
        PropertyType.Add(POWER_COUNT, new HKPropertyType(POWER_COUNT, "Total ATK power"));
        PropertyType.Add(CURR_HONOR, new HKPropertyType(CURR_HONOR, "Honour Point received", true));
        PropertyType.Add(CURR_TITLEINTEGRAL, new HKPropertyType(CURR_TITLEINTEGRAL, "Class Point"));
        PropertyType.Add(CURR_PVPVIGOR, new HKPropertyType(CURR_PVPVIGOR, "pvp Stamina", true));
        PropertyType.Add(LIMIT_VIGOR, new HKPropertyType(LIMIT_VIGOR, "max energy value", true));
        PropertyType.Add(LEVEL, new HKPropertyType(LEVEL, "Level"));
        PropertyType.Add(CURR_EXP, new HKPropertyType(CURR_EXP, "EXP", 2, true));
        PropertyType.Add(NEXT_LEVEL_EXP, new HKPropertyType(NEXT_LEVEL_EXP, "EXP to next level", 2));
        PropertyType.Add(CURR_GOLD, new HKPropertyType(CURR_GOLD, "Gold", true));
        PropertyType.Add(CURR_DIAMOND, new HKPropertyType(CURR_DIAMOND, "Diamonds", true));
        PropertyType.Add(GUILD_DONATION, new HKPropertyType(GUILD_DONATION, "Guild Contribution rate:", true));
        PropertyType.Add(QUEROMIT_DICE_TIMES, new HKPropertyType(QUEROMIT_DICE_TIMES, "Dice remains"));
        PropertyType.Add(CURR_BIND_DIAMOND, new HKPropertyType(CURR_BIND_DIAMOND, "Diamonds", true));
        PropertyType.Add(VIP_LEVEL, new HKPropertyType(VIP_LEVEL, "vip level"));
        PropertyType.Add(ADD_MAXHP_PERCENT, new HKPropertyType(ADD_MAXHP_PERCENT, "HP"));
        PropertyType.Add(ADD_ATTACK_PERCENT, new HKPropertyType(ADD_ATTACK_PERCENT, "ATK"));
        PropertyType.Add(ADD_DEFENSE_PERCENT, new HKPropertyType(ADD_DEFENSE_PERCENT, "DEF"));
        PropertyType.Add(ADD_CRIT_PERCENT, new HKPropertyType(ADD_CRIT_PERCENT, "CRIT"));
        PropertyType.Add(ADD_CRIT_RESISTANCE_PERCENT, new HKPropertyType(ADD_CRIT_RESISTANCE_PERCENT, "CRIT Resistant"));
        PropertyType.Add(ADD_CRIT_MAG_PERCENT, new HKPropertyType(ADD_CRIT_MAG_PERCENT, "CRIT DMG Rate"));
        PropertyType.Add(ADD_CRIT_MAG_RED_PERCENT, new HKPropertyType(ADD_CRIT_MAG_RED_PERCENT, "CRIT DMG Resistant"));
        PropertyType.Add(ADD_TURNED_TIME_PERCENT, new HKPropertyType(ADD_TURNED_TIME_PERCENT, "Unseal Soul"));
        if (_action != null)
            _action();
    }
    /// <summary>
    /// Returns null for an unregistered key instead of throwing, so callers must check the result.
    /// </summary>
    public static HKPropertyType GetPropertyType(int _propertyKey)
    {
        HKPropertyType type_;
        if (PropertyType.TryGetValue(_propertyKey, out type_))
        {
            return type_;
        }
        return null;
    }
    //根据key返回ui上面的图标名字
    public static string GetPropertyIconName(int _key)
    {
        // Keys without a case, such as gold, level or the elements, return this empty string. A
        // base stat and its percent bonus share one icon, so ATTACK (9) and ADD_ATTACK_PERCENT
        // (500) give the same name.
        string icon_name = string.Empty;
        switch (_key)
        {
            case HKSpritePropertyDefine.MAX_HP:
            case HKSpritePropertyDefine.ADD_MAXHP_PERCENT:
                icon_name = "Icon_Attribute_ShengMing";
                break;
            case HKSpritePropertyDefine.TURNED_LIFE_TIME:
            case HKSpritePropertyDefine.ADD_TURNED_TIME_PERCENT:
                icon_name = "Icon_Attribute_HunZhi";
                break;
            case HKSpritePropertyDefine.ATTACK:
            case HKSpritePropertyDefine.ADD_ATTACK_PERCENT:
                icon_name = "Icon_Attribute_GongJi";
                break;
            case HKSpritePropertyDefine.DEFENCE:
            case HKSpritePropertyDefine.ADD_DEFENSE_PERCENT:
                icon_name = "Icon_Attribute_FangYu";
                break;
            case HKSpritePropertyDefine.CRT:
            case HKSpritePropertyDefine.ADD_CRIT_PERCENT:
                icon_name = "Icon_Attribute_BaoJi";
                break;
            case HKSpritePropertyDefine.CRT_RESISTANCE:
            case HKSpritePropertyDefine.ADD_CRIT_RESISTANCE_PERCENT:
                icon_name = "Icon_Attribute_BaoJiKangXing";
                break;
            case HKSpritePropertyDefine.CRT_MAGNIFICATION:
            case HKSpritePropertyDefine.ADD_CRIT_MAG_PERCENT:
                icon_name = "Icon_Attribute_BaoShangBeiLv";
                break;
            case HKSpritePropertyDefine.CRT_MAGNIFICATION_REDUCTION:
            case HKSpritePropertyDefine.ADD_CRIT_MAG_RED_PERCENT:
                icon_name = "Icon_Attribute_BaoShangKangXing";
                break;
        }
        return icon_name;
    }

    //设置精灵属性
    //不包含currmp
    public static void SetValue(int _key, int _value, HKSpriteData _spriteData)
    {
        // Holds the change for the keys that track one. It drives the tip at the end of the
        // method, and keys that leave it at 0 never produce a tip.
        int _changeValue = 0;
        switch (_key)
        {
            case MAX_HP:
                // Raising the maximum adds the same amount to current hp, and lowering it clamps
                // current hp. For example, 80/100 set to a max of 120 becomes 100/120, set to 90
                // stays 80/90, and set to 60 becomes 60/60.
                int dValue = _value - _spriteData.hp_max;
                if (dValue > 0)
                {
                    _spriteData.hp += dValue;
                }
                _spriteData.hp_max = _value;
                if (_spriteData.hp > _spriteData.hp_max)
                    _spriteData.hp = _spriteData.hp_max;
                break;
            case CURR_HP:
                // Current hp is written as received, with no clamp against hp_max.
                _spriteData.hp = _value;
                break;
            case TURNED_LIFE_TIME:
                _spriteData.turned_life_time = _value;
                break;
            case MAX_SP:
                _spriteData.max_energy = _value;
                break;
            case CURR_SP:
                // The energy change feeds the tip below, where a gain of exactly 5 gets the
                // auto-restore wording.
                _changeValue = _value - _spriteData.energy;
                _spriteData.energy = _value;
                break;
            case ATTACK:
                _changeValue = _value - _spriteData.attack;
                _spriteData.attack = _value;
                break;
            case DEFENCE:
                _changeValue = _value - _spriteData.defence;
                _spriteData.defence = _value;
                break;
            case CRT:
                _changeValue = _value - _spriteData.critical;
                _spriteData.critical = _value;
                break;
            case CRT_RESISTANCE:
                _spriteData.critical_break = _value;
                break;
            case CRT_MAGNIFICATION:
                _spriteData.critical_multiple = _value;
                break;
            case CRT_MAGNIFICATION_REDUCTION:
                _spriteData.critical_break_multiple = _value;
                break;
            case ATTACK_SPEED:
                _spriteData.attackSpeed = _value;
                break;
            case CURR_HONOR:
                // The field is cast to int for the difference. Event 1090 carries only the key,
                // and only on a real change. Gold, both diamond kinds, guild donation and PVP
                // vigor follow the same pattern.
                _changeValue = _value - (int)_spriteData.currHonor;
                _spriteData.currHonor = _value;
                if (_changeValue != 0)
                {
                    HKEventSystem.getInstance().broadcastEvent(1090, CURR_HONOR);
                }
                break;
            case CURR_TITLEINTEGRAL:
                _changeValue = _value - (int)_spriteData.currTitleIntegral;
                _spriteData.currTitleIntegral = _value;
                break;
            case CURR_PVPVIGOR:
                _changeValue = _value - (int)_spriteData.currPVPVigor;
                _spriteData.currPVPVigor = _value;
                if (_changeValue != 0)
                {
                    HKEventSystem.getInstance().broadcastEvent(1090, CURR_PVPVIGOR);
                }
                break;
            case LIMIT_VIGOR:
                _spriteData.maxPVPVigor = _value;
                break;
            case LEVEL:
                // The previous level is kept in last_level before the overwrite, even when the
                // value is unchanged.
                _spriteData.last_level = _spriteData.level;
                _spriteData.level = _value;
                break;
            case POWER_COUNT:
                // Event 1007 sends the old power and the change, but only when auto-equipping is
                // not running, the first load is over, and the value actually changed. For
                // example, 1000 to 1200 sends {1000, 200}.
                int before_value = (int)_spriteData.power;
                int nPowerValue = _value - _spriteData.power;
                _spriteData.power = _value;
                //判断穿装备的时候不让发
                if (!HKApplicationDefine.autoPutOnEquip.isAutoPutOnIng && HKApplicationDefine.FirstLoadOver && before_value != _value)
                {
                    HKEventSystem.getInstance().broadcastEvent(HKEventCodeDefine.CODE_1007, new int[] { before_value, nPowerValue });
                }
                break;
            case CURR_GOLD:
                _changeValue = _value - (int)_spriteData.gold;
                _spriteData.gold = _value;
                if( _changeValue != 0)
                {
                    HKEventSystem.getInstance().broadcastEvent(1090, CURR_GOLD);
                }
                break;
            case CURR_DIAMOND:
                // The change is taken from GetAllDiamond() before Diamond is overwritten, combined
                // with the new value and the current bound diamonds. The CURR_BIND_DIAMOND case
                // mirrors this with the two fields swapped.
                _changeValue = _value + (int)_spriteData.BindDiamond - _spriteData.GetAllDiamond();
                _spriteData.Diamond = _value;
                if (_changeValue != 0)
                {
                    HKEventSystem.getInstance().broadcastEvent(1090, CURR_DIAMOND);
                }
                break;
            case CURR_BIND_DIAMOND:
                _changeValue = _value + (int)_spriteData.Diamond - _spriteData.GetAllDiamond();
                _spriteData.BindDiamond = _value;
                if (_changeValue != 0)
                {
                    HKEventSystem.getInstance().broadcastEvent(1090, CURR_BIND_DIAMOND);
                    
                }
                break;
            case GUILD_DONATION:
                _changeValue = _value - (int)_spriteData.guildDonation;
                _spriteData.guildDonation = _value;
                if (_changeValue != 0)
                {
                    HKEventSystem.getInstance().broadcastEvent(1090, GUILD_DONATION);

                }
                break;
            //密室可掷骰子
            case QUEROMIT_DICE_TIMES:
                // The count is always stored. Event 1020 and the map's RemainingNumber are updated
                // only when the count changed and QueRomitManager currently has a Map.
                _changeValue = _value - (int)_spriteData.queromitDiceTimes;
                _spriteData.queromitDiceTimes = _value;
                if (_changeValue != 0)
                {
                    HKDebug.Log("密室可掷骰子数变动了");
                    if (HKSingletonMonoBehaviour<QueRomitManager>.GetInstance().Map != null)
                    {
                        HKEventSystem.getInstance().broadcastEvent(1020, null);
                        HKSingletonMonoBehaviour<QueRomitManager>.GetInstance().Map.RemainingNumber = _value;
                    }
                }
                break;
            //元素火
            case ELMENT_FIRE:
                _spriteData.elment_fire = _value;
                break;
            //元素冰水
            case ELMENT_ICE:
                _spriteData.elment_ice = _value;
                break;
            //元素光
            case ELMENT_LIGHT:
                _spriteData.elment_light = _value;
                break;
            //元素毒
            case ELMENT_POISON:
                _spriteData.elment_poison = _value;
                break;
            //元素雷
            case ELMENT_THUNDER:
                _spriteData.elment_thunder = _value;
                break;
            //元素风
            case ELMENT_WIND:
                _spriteData.elment_wind = _value;
                break;
            case VIP_LEVEL:
                // The global vip_level_change event fires before the field is written and carries
                // the new level, only when the level differs from the stored one.
                int before_level = _spriteData.VipLevel;
                if (before_level != _value)
                {
                    HKSingletonMonoBehaviour<HKEventController>.GetInstance().SendGlobleEvent("vip_level_change", _value);
                }
                _spriteData.VipLevel = _value;
                HKDebug.Log("设置vip等级=" + _spriteData.VipLevel);
                break;
        }

        // This runs for every key, including ones with no case above, such as CURR_MP.
        // GetPropertyType returns null if InitProperty has not run or the key is unregistered, and
        // pType is dereferenced right away.
        HKPropertyType pType = HKSpritePropertyDefine.GetPropertyType(_key);
        if (pType.ShowTip)
        {
            // Gains are shown only after the main city has been entered. The only loss that is
            // ever shown is PVP vigor, and only when its entry has ShowTip set.
            if (_changeValue > 0)
            {
                if (HKApplicationDefine.HasEnteredMainCity)
                {
                    // An energy gain of exactly 5 uses the auto-restore text. Any other positive
                    // amount uses the entry's keyname followed by the amount in the [77e8ef]…[-]
                    // markup.
                    if (_changeValue == 5 && _key == CURR_SP)
                    {
                        HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg(String.Format("vitality value auto restore[77e8ef]{0}[-]points", _changeValue));
                    }
                    else
                    {
                        HKDebug.Log("得到了" + pType.keyname + " +[77e8ef]" + _changeValue + "[-]");
                        HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg(pType.keyname + " +[77e8ef]" + _changeValue + "[-]");
                    }
                }
            }
            else if (pType.key == CURR_PVPVIGOR && _changeValue != 0)
            {
                // The loss is shown as a positive number after a minus sign. For example, vigor
                // going from 10 to 7 shows "pvp Stamina -3".
                HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg(pType.keyname + " -[77e8ef]" + Math.Abs(_changeValue) + "[-]");
            }
        }
    }
    /// <summary>
    /// A single static instance is reused for every 1060 broadcast. Each call overwrites its
    /// fields, so a listener that keeps the reference will see later values.
    /// </summary>
    private static HKProperty property = new HKProperty();
    public static void SetValue(int _key, int _value, HKSpriteL _sprite)
    {
        property.propertyKey = _key;
        property.int_value = _value;
        // long_value and float_value are reset so that values from an earlier use of the shared
        // object do not carry over.
        property.long_value = 0;
        property.float_value = 0;
        // The broadcast goes out before the data is written, so listeners still see the old value
        // in _sprite.Data while property holds the new one.
        HKEventSystem.getInstance().broadcastEvent(1060, property, _sprite);
        SetValue(_key, _value, _sprite.Data);
    }
    //long类型的属性
    public static void SetValue(int _key, long _value, HKSpriteData _spriteData)
    {
        // Only CURR_EXP yields a change. It is cast to int, and the exp tip ignores ShowTip and
        // depends only on the main-city flag.
        int _changeValue = 0;
        switch (_key)
        {
            case CURR_EXP:
                // last_exp keeps the previous total, so the change is the new value minus the old
                // one. For example, 1500 to 1800 shows "exp +300".
                _spriteData.last_exp = _spriteData.curr_exp;
                _spriteData.curr_exp = _value;
                _changeValue = (int)(_value - _spriteData.last_exp);
                break;
            case NEXT_LEVEL_EXP:
                // Setting the next-level requirement leaves the change at 0, so no message is
                // shown.
                _spriteData.next_level_exp = _value;
                break;
        }
        if(HKApplicationDefine.HasEnteredMainCity)
        {
            if (_changeValue > 0)
            {
                HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg(String.Format("exp +[77e8ef]{0}[-]", _changeValue));
            }
        }
    }


    public static void SetValue(int _key, long _value, HKSpriteL _sprite)
    {
        // Unlike the int overload, this path broadcasts no 1060 event.
        SetValue(_key, _value, _sprite.Data);
    }

    //float类型属性
    public static void SetValue(int _key, float _value, HKSpriteData _spriteData)
    {
        // Keys other than these two are ignored. No event or tip is produced here.
        switch (_key)
        {
            case MOVE_SPEED:
                _spriteData.move_speed = _value;
                break;
            case TURNED_LIFE_TIME:
                _spriteData.turned_life_time = _value;
                HKDebug.LogOrange("变身时间被设置为：" + _value);
                break;
        }
    }

    public static void SetValue(int _key, float _value, HKSpriteL _sprite)
    {
        // The data is written first so that ForceUpdateRunSpeed receives the new move_speed.
        SetValue(_key, _value, _sprite.Data);
        switch (_key)
        {
            case MOVE_SPEED:
                _sprite.ForceUpdateRunSpeed(_sprite.Data.move_speed);
                break;
            case TURNED_LIFE_TIME:
                break;
        }
    }
}
