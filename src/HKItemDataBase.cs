/*
 * One row of the item table: template fields plus property lists, with fromSystemInfos parsing the
 * '|'-separated come_from_ids into numbers and IsEquip handing the check to HKItemDefine.
 */
using System.Collections.Generic;

/// <summary>
/// 物品表(item)的一行：物品模板数据
/// </summary>
public class HKItemDataBase
{
    /// <summary>
    /// 物品大类(kind)
    /// </summary>
    public enum HK_ITEM_KIND
    {
        KIND_MONEY = 1,         //金币
        /// <summary>
        /// HKItemDataManager.GetMercenHunByMercenId finds soul items by this kind together with
        /// their num.
        /// </summary>
        KIND_MERCEN_HUN = 23,   //佣兵魂
        KIND_MOUNT = 28,        //坐骑
    }

    public int id;
    public string name_i18n;
    public string des_i18n;
    public string icon;
    public int kind;
    public int child_kind;
    public int grade;
    public int grade_limit;
    public int occupation_limit;
    public int equipment_position;
    /// <summary>使用效果数值(金币/经验/血量...)；佣兵魂为对应的佣兵id</summary>
    public int num;
    public int sale_price;
    /// <summary>宝石的容量/战力</summary>
    public int power;
    /// <summary>产出系统编号，'|'分隔</summary>
    public string come_from_ids;
    /// <summary>产出副本id，'|'分隔</summary>
    public string come_from_instance;

    public List<HKProperty> baseProperty;
    public List<HKProperty> fashionProperty;
    /// <summary>宝石镶嵌属性</summary>
    public HKProperty stoneProperty;

    /// <summary>
    /// come_from_ids 拆成的产出系统编号
    /// </summary>
    public List<int> fromSystemInfos
    {
        get
        {
            // A new list is built on each read, so changing it does not touch the item.
            List<int> list = new List<int>();
            // Null or empty text gives an empty list, not null.
            if (string.IsNullOrEmpty(come_from_ids))
            {
                return list;
            }
            foreach (string s in come_from_ids.Split('|'))
            {
                int v;
                // Unparsable parts and zeros are skipped: "3|0|x|7" gives [3, 7].
                if (int.TryParse(s, out v) && v != 0)
                {
                    list.Add(v);
                }
            }
            return list;
        }
    }

    public bool IsEquip()
    {
        return HKItemDefine.IsEquip(this);
    }
}
