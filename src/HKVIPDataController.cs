/*
 * Holds the player's VIP purchase and claim state and turns rows of HKVipDataManager's table into
 * display objects. GetVipModelByLevel combines a table row with whether its level appears in
 * buyLevels or giftLevels, and parses the reward strings through ParseItems.
 */
using System.Collections.Generic;

/// <summary>
/// VIP 状态：累计充值、各等级礼包的购买/领取
/// </summary>
public class HKVIPDataController : HKSingletonMonoBehaviour<HKVIPDataController>
{
    /// <summary>累计充值钻石</summary>
    public int CurrentRechargeValue;
    /// <summary>已购买礼包的 VIP 等级</summary>
    public List<int> buyLevels = new List<int>();
    /// <summary>已领取礼包的 VIP 等级</summary>
    public List<int> giftLevels = new List<int>();

    /// <summary>当前 VIP 等级的表数据</summary>
    public HKVipDataManager.VipModel CurrentModel
    {
        get { return HKSingletonMonoBehaviour<HKVipDataManager>.GetInstance().HeroModel; }
    }

    public int GetCurrentVipLevel()
    {
        return HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.VipLevel;
    }

    /// <summary>
    /// 达到某 VIP 等级需要的累计充值钻石
    /// </summary>
    public int GetVipLevelByDamon(int _level)
    {
        HKVipDataManager.VipModel model;
        HKSingletonMonoBehaviour<HKVipDataManager>.GetInstance().Datas.TryGetValue(_level, out model);
        // A level missing from the table yields 0 instead of an error.
        return model == null ? 0 : model.recharge_diamond;
    }

    /// <summary>
    /// 某 VIP 等级的展示数据；没有该等级返回 null
    /// </summary>
    public VIPModelInfo GetVipModelByLevel(int _level)
    {
        HKVipDataManager.VipModel model;
        if (!HKSingletonMonoBehaviour<HKVipDataManager>.GetInstance().Datas.TryGetValue(_level, out model))
        {
            return null;
        }
        VIPModelInfo info = new VIPModelInfo();
        info.vipLevel = model.vip_level;
        if (!string.IsNullOrEmpty(model.vip_content_i18n))
        {
            // The privilege text is split on '|' into one entry per line; an empty string adds no
            // entries.
            info.vipContnets.AddRange(model.vip_content_i18n.Split('|'));
        }
        info.buyItems = ParseItems(model.buy_items);
        info.giftItems = ParseItems(model.gift_items);
        info.showPrice = model.show_price;
        info.buyPrice = model.buy_price;
        // These are membership checks, so duplicates in the lists make no difference.
        info.isBuy = buyLevels.Contains(_level);
        info.isGift = giftLevels.Contains(_level);
        return info;
    }

    private static List<VIPItemModelInfo> ParseItems(string _str)
    {
        List<VIPItemModelInfo> list = new List<VIPItemModelInfo>();
        if (string.IsNullOrEmpty(_str))
        {
            return list;
        }
        // For example, "1001|2,1002|5" gives two entries, (1001, 2) and (1002, 5); an entry
        // without exactly two numeric parts is skipped without error.
        foreach (string one in _str.Split(','))
        {
            string[] parts = one.Split('|');
            int id, num;
            if (parts.Length == 2 && int.TryParse(parts[0], out id) && int.TryParse(parts[1], out num))
            {
                list.Add(new VIPItemModelInfo { itemModelId = id, itemNumer = num });
            }
        }
        return list;
    }
}
