/*
 * Plain data for recharge: one class per store product and one for the first-recharge pack, which
 * keeps the product it was bought with and its reward items.
 */
using System.Collections.Generic;

/// <summary>
/// 充值数据定义
/// </summary>
public class HKRechargeDefine
{
    /// <summary>
    /// 一个充值商品
    /// </summary>
    public class RechargeItemData
    {
        /// <summary>商品id(平台的产品id)</summary>
        public string Id;
        /// <summary>
        /// Numeric price that OnBuy sends to the payment SDK as a double; Price is only the display
        /// text.
        /// </summary>
        public float fPrice;
        /// <summary>显示的价格</summary>
        public string Price;
        public string Icon;
        public string Name;
        public string Des;
        /// <summary>支付SDK名</summary>
        public string SDKName;
        public bool is_show_par;
    }

    /// <summary>
    /// 首充礼包(优惠礼包)
    /// </summary>
    public class YhlbData
    {
        /// <summary>0未购买，1已购买未领取，2已领取</summary>
        public int YhlbState;
        /// <summary>购买时的充值商品</summary>
        public RechargeItemData Commodity;
        public List<HKItemDataL> YhlbItems = new List<HKItemDataL>();
        /// <summary>展示模型穿的装备id，','分隔</summary>
        public string ShowEquipments;
    }
}
