/*
 * One VIP level: its privilege lines, the purchasable and free item lists with original and
 * current prices, and flags for bought and gift claimed. The lists start empty.
 */
using System.Collections.Generic;

/// <summary>
/// 一个 VIP 等级的特权、礼包和购买/领取状态
/// </summary>
public class VIPModelInfo
{
    public int vipLevel;
    /// <summary>特权说明，每行一条</summary>
    public List<string> vipContnets = new List<string>();
    /// <summary>可购买的礼包</summary>
    public List<VIPItemModelInfo> buyItems = new List<VIPItemModelInfo>();
    /// <summary>原价、现价(钻石)</summary>
    public int showPrice;
    public int buyPrice;
    /// <summary>免费领取的礼包</summary>
    public List<VIPItemModelInfo> giftItems = new List<VIPItemModelInfo>();
    public bool isBuy;
    public bool isGift;
}
