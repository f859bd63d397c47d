/*
 * Loads the sign-in table rows, first through the config loader and then from Resources, and
 * answers queries by month and day. Any query loads the table while the row list is empty. Rows
 * with type 1 answer day lookups, and rows of every other type are returned by GetPhaseData.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 签到表(signin)管理器
/// </summary>
public class HKSigninManager : HKSingletonMonoBehaviour<HKSigninManager>
{
    public class Table : ScriptableObject
    {
        public List<Table_SignInModel> Datas = new List<Table_SignInModel>();
    }

    private readonly List<Table_SignInModel> datas = new List<Table_SignInModel>();

    public void LoadAllData(System.Action _loadFinishEvent = null)
    {
        datas.Clear();
        Table t = HKResLoad.GetInstance().LoadConfig("signin") as Table;
        if (t == null)
        {
            t = Resources.Load<Table>("DataBaseTables/signin");
        }
        if (t == null)
        {
            HKDebug.Log("无法加载签到表");
            // On failure no callback runs and the list stays empty, so the next query loads again.
            return;
        }
        datas.AddRange(t.Datas);
        if (_loadFinishEvent != null)
        {
            _loadFinishEvent();
        }
    }

    private List<Table_SignInModel> All()
    {
        if (datas.Count == 0)
        {
            LoadAllData();
        }
        return datas;
    }

    /// <summary>
    /// 某月的阶段宝箱，按需要的天数排序
    /// </summary>
    public List<Table_SignInModel> GetPhaseData(int _month)
    {
        List<Table_SignInModel> list = All().FindAll(m => m.month == _month && m.type != 1);
        // Sorted by day ascending, e.g. chests at days 15, 5 and 25 come back as 5, 15, 25.
        list.Sort((a, b) => a.day.CompareTo(b.day));
        return list;
    }

    /// <summary>
    /// 某月某天的签到奖励
    /// </summary>
    public Table_SignInModel GetSignInDataByMonthAndDay(int _month, int _day)
    {
        // The first matching row wins, and the result is null when no row matches.
        return All().Find(m => m.month == _month && m.day == _day && m.type == 1);
    }
}
