/*
 * Holds the product list and first-recharge pack state and sends purchases and pack claims: OnBuy
 * packs an order as JSON for the SDK helper, and OnGet sends a claim request carrying no
 * arguments.
 */
using System.Collections.Generic;
using LitJson;

/// <summary>
/// 充值：商品列表、首充礼包；购买交给平台支付
/// </summary>
public class HKRechargeManager : HKSingletonMonoBehaviour<HKRechargeManager>
{
    /// <summary>充值首充礼包领取请求(答复 103204)</summary>
    private const int YHLB_GET_CODE = 103204;

    public List<HKRechargeDefine.RechargeItemData> Commondities = new List<HKRechargeDefine.RechargeItemData>();

    public HKRechargeDefine.YhlbData mYhlbData = new HKRechargeDefine.YhlbData();

    /// <summary>
    /// 购买商品：生成订单信息交给 SDK 支付
    /// </summary>
    public void OnBuy(HKRechargeDefine.RechargeItemData _item)
    {
        if (_item == null)
        {
            HKDebug.Error("充值商品为空", "HKDEBUG");
            return;
        }
        JsonData info = new JsonData();
        // A new order id is asked of the SDK helper on every call, before the product fields are
        // added.
        info["orderId"] = HKSingletonMonoBehaviour<HKSDKUtils>.GetInstance().CreateOrderIDByClient();
        info["productId"] = _item.Id;
        info["sdkName"] = _item.SDKName;
        info["name"] = _item.Name;
        info["price"] = (double)_item.fPrice;
        HKSingletonMonoBehaviour<HKSDKUtils>.GetInstance().PaySDK(info.ToJson());
    }

    /// <summary>
    /// 领取首充礼包
    /// </summary>
    public void OnGet()
    {
        // Only state 1, bought but unclaimed, sends the claim; 0 and 2 return quietly.
        if (mYhlbData.YhlbState != 1)
        {
            return;
        }
        HKNetManager.GetInstance().Send(HKNetCore.HKMessageBean.Instance(YHLB_GET_CODE));
    }
}
