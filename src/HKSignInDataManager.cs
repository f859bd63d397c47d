/*
 * Holds this month's sign-in state, which is set from elsewhere, and builds a day-to-data map from
 * the sign-in table on demand. The map is rebuilt when month has changed since the last build or
 * when the map is empty.
 */
using System.Collections.Generic;

/// <summary>
/// 本月签到状态
/// </summary>
public class HKSignInDataManager : HKSingletonMonoBehaviour<HKSignInDataManager>
{
    public int month;
    /// <summary>今天是本月第几天</summary>
    public int day;
    /// <summary>本月天数</summary>
    public int days = 30;
    /// <summary>已签到的日子</summary>
    public List<int> signinDayList = new List<int>();
    /// <summary>已领取的阶段宝箱(签到表id)</summary>
    public List<int> SigninRewardList = new List<int>();
    /// <summary>本次登录第一次进主城</summary>
    public bool firstBuild = true;
    /// <summary>本次登录第一次进主城(SDK 检测用)</summary>
    public bool virgin = true;
    /// <summary>签到窗口等待打开</summary>
    public bool WillShowLayer;

    private readonly Dictionary<int, HKSignInData> signInDayDict = new Dictionary<int, HKSignInData>();
    private int dictMonth = -1;

    /// <summary>
    /// 本月每天的签到数据(天 -> 数据)，月份变了重建
    /// </summary>
    public Dictionary<int, HKSignInData> SignInDayDict
    {
        get
        {
            // Rebuilds only on a new month or an empty map. E.g. month 3 after month 2 clears the
            // map and refills days 1 to days.
            if (dictMonth != month || signInDayDict.Count == 0)
            {
                dictMonth = month;
                signInDayDict.Clear();
                for (int d = 1; d <= days; d++)
                {
                    Table_SignInModel model = HKSingletonMonoBehaviour<HKSigninManager>.GetInstance().GetSignInDataByMonthAndDay(month, d);
                    // Days with no table row are left out, so the map can hold fewer entries than
                    // days.
                    if (model != null)
                    {
                        signInDayDict.Add(d, new HKSignInData { day = d, signinModel = model });
                    }
                }
            }
            return signInDayDict;
        }
    }

    /// <summary>
    /// 今天已签到
    /// </summary>
    public bool GetCurrDayState()
    {
        // True when today's day number is in the signed list.
        return signinDayList.Contains(day);
    }
}
