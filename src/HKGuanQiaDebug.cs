/*
 * Data types for stage play and stage configuration. Item pairs an id with a count.
 * GuanQiaPlayData records one run's outcome, bonuses and drops, grouped per source as lists of
 * item lists. The [Serializable] classes below make up the content of an HKGuanQiaConfig asset,
 * with positions, rotations and scales stored as comma-separated strings rather than Unity
 * vectors.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class HKGuanQiaDebug
{
    static string sql = "SELECT id,instance_data FROM instance_model WHERE id = ";
    public static HKGuanQiaConfig GetConfig(int _id)
    {
        return null;
    }
}
/// <summary>
/// Has no Equals override, so two Item instances compare equal only when they are the same object.
/// </summary>
public class Item
    {
        public int id;
        public int num;

        public Item()
        {
        }

        public Item(int _id, int _num)
        {
            this.id = _id;
            this.num = _num;
        }
    }

    public class GuanQiaPlayData
    {
        public bool IsCanPass = true;

        public bool BianShenLimit = true;

        public short guanQiaId;

        public short dituId;

        public int OldHeroHp;  

        public GuanQiaState currentState;

        public byte isPassCensorship;

        public byte UseMedicamentNum;

        public int HeroInjuredNum;

        public int HeroInjuredTimes;


        public byte HeroDeathNum;

        public short ComboCountNum;

        public byte Grade;

        public byte EnterTimes;

        public int Coin;

        public int Exp;



        public int threeStarsTime;

        public bool newRecord;

        public bool isHaveBestRecord;

        public string bestRecordRoleName;

        public string bestRecordGuildName;

        public int bestRecordTime;
        public int suitAddGold;
        public int suitAddExp;
        public int queRomitBuffAddExp;

        public int guildAddGold;
        public int guildAddExp;

        public List<List<Item>> MonsterDrops = new List<List<Item>>();

        public List<List<Item>> EliteDrops = new List<List<Item>>();

        public List<List<Item>> BossDrops = new List<List<Item>>();

        public List<List<Item>> BreakItem = new List<List<Item>>();

        public List<List<Item>> CoinBoxDrops = new List<List<Item>>();

        public List<List<Item>> MonsterDrops_Clone = new List<List<Item>>();

        public List<List<Item>> EliteDrops_Clone = new List<List<Item>>();

        public List<List<Item>> BossDrops_Clone = new List<List<Item>>();

        public List<List<Item>> BreakItem_Clone = new List<List<Item>>();

        public List<List<Item>> CoinBoxDrops_Clone = new List<List<Item>>();

        public float PassTime = 9999f;

        public List<Item> PickUpDraops = new List<Item>();

        /// <summary>
        /// Builds a new list on each read by joining the five drop-source lists in the order
        /// monster, elite, boss, break, coin box and flattening them. Duplicates are removed by
        /// reference only: two separate Item(5, 1) objects are both kept, while one object listed
        /// under two sources appears once.
        /// </summary>
        public List<Item> AllDrops
        {
            get
            {
                List<List<Item>> _tmp = new List<List<Item>>();
                _tmp.AddRange(MonsterDrops);
                _tmp.AddRange(EliteDrops);
                _tmp.AddRange(BossDrops);
                _tmp.AddRange(BreakItem);
                _tmp.AddRange(CoinBoxDrops);
                List<Item> items = new List<Item>();
                foreach (List<Item> t in _tmp)
                {
                    foreach (Item item in t)
                    {
                        if (!items.Contains(item)) items.Add(item);
                    }
                }
                return items;
            }
        }

        public short ReturnCensorShipid = -1;

        /// <summary>
        /// Copies only the outer lists: each clone gets its own list of groups, but the inner
        /// List&lt;Item&gt; objects and their Items are shared. Changing a group's contents
        /// therefore shows through both original and clone, while adding or removing whole groups
        /// does not.
        /// </summary>
        public void CloneDrops()
        {
            MonsterDrops_Clone = new List<List<Item>>(MonsterDrops);
            EliteDrops_Clone = new List<List<Item>>(EliteDrops);
            BossDrops_Clone = new List<List<Item>>(BossDrops);
            BreakItem_Clone = new List<List<Item>>(BreakItem);
            CoinBoxDrops_Clone = new List<List<Item>>(CoinBoxDrops);
        }
    }
public class  ConstString 
{
    public const string TrapPath = "DalroDexTestPre/Traps/";
}

[Serializable]
public class Difficulty
{
    public float BaseNumerical = 1.0f;
    public float DoubleHitRadio = 1.0f;
    public float QiShouTime = 1.0f;
    public float SkillEffectRadio = 1.0f;
    public float CdRadio = 0.0f;
}
[Serializable]
public class MonsterQunConfig
{
    public int ID = 0;
    public string Name = null;
    public bool isHideInEditor = false;
    public string QiClass = null;
    public string QiGroup = null;
    public List<MonsterConfig> MonsterConfigs = new List<MonsterConfig>();
    public int[] AttackNum = {2, 4, 6};
    /// <summary>
    /// Written with parentheses, unlike the "0,0,0" strings in HKDalroDexTransform.
    /// </summary>
    public string QunPotin = "(0,0,0)";
    public List<TriggerConfigBase> QunTriggers = new List<TriggerConfigBase>();
}
[Serializable]
public class GuanQiaValue
{
    public string Name = string.Empty;
    public int Value = 0;
}
[Serializable]
public class MonsterConfig
{
    public int ID = 0;
    public string Name = null;
    public int MonsterID = 0;
    public List<string> BornPotin;
    public string BornRotation;
    public List<MonsterTriggerConfig> Triggers;
    /// <summary>
    /// 剧情id
    /// </summary>
    public int PlotID = -1;
    /// <summary>
    /// 剧情名字
    /// </summary>
    public string PlotName = string.Empty;
    public int Power = 0;
    public bool IsNpc = false;
    public bool DefaultAi = true;

    /// <summary>
    /// Every list starts empty, and BornRotation holds the text form of new Quaternion(), which is
    /// all zeros and not the identity rotation.
    /// </summary>
    public MonsterConfig()
    {
        BornPotin = new List<string>();
        BornRotation = new Quaternion().ToString();
        Triggers = new List<MonsterTriggerConfig>();
    }
}
[Serializable]
public class SceneItemConfig
{
    public int ConfigID;
    public int ID;
    public HKDalroDexTransform hkDalroDexTransform = new HKDalroDexTransform();
    public int DeadTrap = -1;
}
[Serializable]
public class TrapConfig
{
    public int ID;
    public string Name;
    public string TrapPreName;
    public string Position;
    public string LocalScale;
    public string Rotation;
    public string colliderSize;
    public string colliderCenter;
    public bool IsAutoSet;
    public bool IsAutoPlay;
    public SpriteType TargetType = SpriteType.Hero;
    public int ExcuteCondition = -1;
    public List<TrapTriggerConfig> Triggers = new List<TrapTriggerConfig>();
}
/// <summary>
/// Stores transform values as plain text: three components for position and scale, four for
/// rotation, with scale defaulting to 1 on each axis.
/// </summary>
[Serializable]
public class HKDalroDexTransform
{
    public string Position = "0,0,0";
    public string Rotation = "0,0,0,0";
    public string Scale = "1,1,1";
}
