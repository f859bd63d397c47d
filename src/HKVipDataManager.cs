/*
 * Loads the VIP table into a dictionary keyed by vip_level, first through HKResLoad and then from
 * Resources as a fallback. Datas loads the table whenever the dictionary is empty, and HeroModel
 * picks the row for the hero's current VIP level.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// VIP 表(vip)管理器
/// </summary>
public class HKVipDataManager : HKSingletonMonoBehaviour<HKVipDataManager>
{
    /// <summary>
    /// VIP 表的一行
    /// </summary>
    public class VipModel
    {
        public int vip_level;
        /// <summary>达到该等级需要的累计充值钻石</summary>
        public int recharge_diamond;
        public string vip_level_promotion_picture;
        /// <summary>特权说明，'|'分隔</summary>
        public string vip_content_i18n;
        /// <summary>礼包 "物品id|数量"，多个以','分隔</summary>
        public string buy_items;
        public string gift_items;
        public int show_price;
        public int buy_price;
        /// <summary>奎罗米特购买次数</summary>
        public int count_mishi_buy;
        /// <summary>试炼之地购买次数</summary>
        public int count_shilian;
        /// <summary>泰坦之战门票购买次数</summary>
        public int count_skmj;
    }

    public class Table : ScriptableObject
    {
        public List<VipModel> Datas = new List<VipModel>();
    }

    private readonly Dictionary<int, VipModel> datas = new Dictionary<int, VipModel>();

    public void LoadAllData(System.Action _loadFinishEvent = null)
    {
        // Because the dictionary is cleared first, a failed reload leaves it empty, so the next
        // Datas access tries loading again.
        datas.Clear();
        Table t = HKResLoad.GetInstance().LoadConfig("vip") as Table;
        if (t == null)
        {
            t = Resources.Load<Table>("DataBaseTables/vip");
        }
        if (t == null)
        {
            HKDebug.Log("无法加载VIP表");
            return;
        }
        foreach (VipModel m in t.Datas)
        {
            // Rows with the same vip_level overwrite earlier ones, so the last one wins.
            datas[m.vip_level] = m;
        }
        if (_loadFinishEvent != null)
        {
            // The callback runs only after a successful load, not when both sources fail.
            _loadFinishEvent();
        }
    }

    /// <summary>
    /// 等级 -> VIP 数据
    /// </summary>
    public Dictionary<int, VipModel> Datas
    {
        get
        {
            // A table that loads but has no rows also stays empty, so every access reloads it.
            if (datas.Count == 0)
            {
                LoadAllData();
            }
            return datas;
        }
    }

    /// <summary>
    /// 主角当前 VIP 等级的数据
    /// </summary>
    public VipModel HeroModel
    {
        get
        {
            VipModel model;
            // Returns null when the hero's level has no row.
            Datas.TryGetValue(HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.VipLevel, out model);
            return model;
        }
    }
}
