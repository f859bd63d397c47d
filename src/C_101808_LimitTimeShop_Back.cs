using UnityEngine;
using HKNetCore;

/// <summary>
/// 限时商店: the shop's remaining seconds into HKActivityDataManager.limitTimeShopValidityTime,
/// marked at the current Time.time (as CommonTools.CloseActivityAll resets them).
/// </summary>
public class C_101808_LimitTimeShop_Back
{
    public static void parseData()
    {
        HKActivityDataManager manager = HKSingletonMonoBehaviour<HKActivityDataManager>.GetInstance();
        manager.limitTimeShopValidityTime = HKNetWorkMessageBack.ReadInt();
        manager.limitTimeShopTimeMark = Time.time;
    }
}
