/*
 * A singleton holding the login-gift days as a list of HKGiftData.
 */
using System.Collections.Generic;

/// <summary>
/// 登录礼包数据
/// </summary>
public class HKGiftDataManager : HKSingletonMonoBehaviour<HKGiftDataManager>
{
    public List<HKGiftData> giftDataList = new List<HKGiftData>();
}
