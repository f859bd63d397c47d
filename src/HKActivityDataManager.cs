/*
 * Keeps welfare and activity tab data and drives a chain of recommended windows shown after login.
 * Tabs are grouped first by window style, then by welfare type. ShowRecommendWin is called with
 * None to start the chain and again with each window as it closes, opening the next one until the
 * list runs out. CheckShowMountAD adds or removes the mount ad entry and sets mountADId, so it
 * must run before the chain reaches that entry. RefreshData asks the server again for the tab
 * whose entries are in singleData.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 福利/活动数据，以及登录后依次弹出的推荐窗口
/// </summary>
public class HKActivityDataManager : HKSingletonMonoBehaviour<HKActivityDataManager>
{
    /// <summary>窗口样式(1福利，2活动) -> 福利类型 -> 页签</summary>
    public Dictionary<int, Dictionary<int, HKActivityData>> activityDic = new Dictionary<int, Dictionary<int, HKActivityData>>();
    /// <summary>当前页签的条目</summary>
    public List<HKWelfareData> singleData = new List<HKWelfareData>();

    /// <summary>成长基金</summary>
    public GrowupFundVo growupFund;
    /// <summary>已购买成长基金的福利类型</summary>
    public List<int> fundBoughtTypes = new List<int>();

    /// <summary>累计充值：当前/目标</summary>
    public int chongzhi_now;
    public int chongzhi_max;

    /// <summary>开服狂欢第几天</summary>
    public int Carnival_ToDay;

    /// <summary>限时商店剩余秒数和记录时的 Time.time</summary>
    public int limitTimeShopValidityTime;
    /// <summary>
    /// Time.time taken when limitTimeShopValidityTime was recorded, so the time spent since then
    /// can be measured.
    /// </summary>
    public float limitTimeShopTimeMark;

    /// <summary>推荐窗口已经依次弹完</summary>
    public bool recommendWinInit;
    /// <summary>登录后依次弹出的推荐窗口</summary>
    public List<HKUIDefine.WindowType> recommendWinList = new List<HKUIDefine.WindowType>();
    /// <summary>要展示的坐骑广告id</summary>
    public int mountADId;

    public bool faceBookActive;
    public bool haoPingActive;

    public Dictionary<int, HKActivityData> getActivityListByType(int _winStyle)
    {
        Dictionary<int, HKActivityData> tabs;
        // A style with no tabs gets an empty group that is stored, so callers always get a
        // dictionary and can fill it in place.
        if (!activityDic.TryGetValue(_winStyle, out tabs))
        {
            tabs = new Dictionary<int, HKActivityData>();
            activityDic.Add(_winStyle, tabs);
        }
        return tabs;
    }

    public List<HKWelfareData> GetSingleData()
    {
        return singleData;
    }

    /// <summary>
    /// 成长基金还能买(未买过)
    /// </summary>
    public bool GetFundBuyState(int _welfareType)
    {
        // Returns false while no fund data has arrived, whatever the bought list holds.
        return growupFund != null && !fundBoughtTypes.Contains(_welfareType);
    }

    /// <summary>
    /// 倒计时结束等：向服务器重新要当前页签的数据
    /// </summary>
    public void RefreshData()
    {
        // singleData holds the entries of one tab only, so the first entry's welfare_type names
        // that tab. With no entries, nothing is requested.
        if (singleData.Count > 0)
        {
            HKRequestManager.getInstance().ReqActivitySingleTabData(singleData[0].welfare_type);
        }
    }

    public List<HKUIDefine.WindowType> GetRecommendWinList()
    {
        return recommendWinList;
    }

    /// <summary>
    /// _closeWin 关闭后弹出推荐列表里的下一个窗口；None 从头开始
    /// </summary>
    public void ShowRecommendWin(HKUIDefine.WindowType _closeWin)
    {
        // Once the chain has finished, later calls do nothing, even with None.
        if (recommendWinInit)
        {
            return;
        }
        // When None is not in the list, IndexOf gives -1, so index + 1 is 0 and the chain starts
        // at the first entry.
        int index = recommendWinList.IndexOf(_closeWin);
        // A closed window that is not in the list is not part of the chain and must not advance
        // it.
        if (_closeWin != HKUIDefine.WindowType.None && index < 0)
        {
            return;
        }
        // Example: with three entries and the third just closed, index is 2 and 3 >= 3, so the
        // chain ends. An empty list ends at once.
        if (index + 1 >= recommendWinList.Count)
        {
            recommendWinInit = true;
            return;
        }
        HKUIDefine.WindowType next = recommendWinList[index + 1];
        if (next == HKUIDefine.WindowType.WelfareWindow)
        {
            // 福利和活动共用 ActivityWindow
            HKActivityWindow.winStyle = 1;
            // The list stores WelfareWindow, but the window actually opened is ActivityWindow in
            // style 1.
            next = HKUIDefine.WindowType.ActivityWindow;
        }
        GameObject win = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(next, false);
        // Only the mount ad window takes its ad id, and the null check skips SetData when
        // OpenWindow returns no object.
        if (next == HKUIDefine.WindowType.MountWindowAD && win != null)
        {
            win.GetComponent<HKUIMountADWindow>().SetData(mountADId);
        }
    }

    /// <summary>
    /// 有还没拥有的广告坐骑时，把坐骑广告加入推荐窗口
    /// </summary>
    public void CheckShowMountAD()
    {
        List<TableHorseAD> ads = HKSingletonMonoBehaviour<HKHorseADManager>.GetInstance().GetHorseAll();
        if (ads == null)
        {
            return;
        }
        Dictionary<int, HKMountGetModel> owned = HKSingletonMonoBehaviour<HKMountDataManager>.GetInstance().mountGets;
        // The first ad whose horse is not owned is chosen, so list order decides which ad is
        // shown.
        foreach (TableHorseAD ad in ads)
        {
            if (!owned.ContainsKey(ad.horse_id))
            {
                mountADId = ad.id;
                // Contains keeps repeated checks from adding the entry twice.
                if (!recommendWinList.Contains(HKUIDefine.WindowType.MountWindowAD))
                {
                    recommendWinList.Add(HKUIDefine.WindowType.MountWindowAD);
                }
                return;
            }
        }
        // Reached when every listed horse is owned or the list is empty, so the ad entry is taken
        // out of the chain.
        recommendWinList.Remove(HKUIDefine.WindowType.MountWindowAD);
    }

    public void SetFaceBookActive(bool _active)
    {
        faceBookActive = _active;
        // Also tells HKCityMainManager to check again, so the main city reflects the new value.
        HKSingletonMonoBehaviour<HKCityMainManager>.GetInstance().CheckFaceBook();
    }

    public void SetHaoPingActive(bool _active)
    {
        haoPingActive = _active;
    }
}
