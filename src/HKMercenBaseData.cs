/*
 * One mercenary's server state: ids, star, level, halo, battle slot, combat stats, experience,
 * skills, loyalty, dungeon coordinates and resonance, plus its template row in model.
 */
using System.Collections.Generic;

/// <summary>
/// 服务器下发的单个佣兵数据(101207), 字段按协议顺序填写
/// </summary>
public class HKMercenBaseData
{
    public int id;                  //服务器id
    public int configId;            //佣兵种类(模板)id
    public int starServer;          //星级
    public int level;
    public int haloId;
    public int haloLevel;
    public int index;               //出战位置, 0为未出战
    public int hp;
    public int attack;
    public int defense;
    public int critical;
    public int critical_break;
    public int critical_multiple;
    public int critical_break_multiple;
    public bool unread;             //新获得未查看
    public int PowerValue;          //战力
    public int exp;                 //本级经验
    public int nextExp;             //升级所需经验
    public int expAll;              //累计总经验
    public int spellPoint;          //技能点
    /// <summary>
    /// The detail view's SkillUpGrade replaces the pair with a matching skill id or appends a new
    /// one, then sets spellCount to the list count.
    /// </summary>
    public List<KeyValuePair<int, int>> spellData = new List<KeyValuePair<int, int>>();    //技能id,等级
    public int spellCount;
    public HKMercenModel model;
    public int loyalty;             //忠诚度
    //地下城中的位置
    public int m_roomId;
    public int m_indexH;
    public int m_indexV;
    //共鸣
    public int resonanceServer;
    public int resonanceExpServer;
}
