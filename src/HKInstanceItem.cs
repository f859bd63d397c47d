/*
 * A chapter-map instance point: a click asks HKChapterDataManager whether the instance has fuben
 * data, showing a lock tip if not and broadcasting ENTER_INSTANCE with the id if so; Refresh
 * updates the lock overlay and the best-pass marker from the same manager.
 */
using UnityEngine;

/// <summary>
/// 章节地图上的一个关卡点
/// </summary>
public class HKInstanceItem : MonoBehaviour
{
    public int m_instanceID;
    public GameObject m_lockObject;
    public GameObject m_leagueIcon;     //最佳通关标记

    void Awake()
    {
        UIEventListener.Get(gameObject).onClick += OnClick;
    }

    /// <summary>
    /// 已解锁的关卡点击后打开关卡描述(事件1028)
    /// </summary>
    private void OnClick(GameObject _go)
    {
        if (HKSingletonMonoBehaviour<HKChapterDataManager>.GetInstance().GetFuBenDatById(m_instanceID) == null)
        {
            HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg(HKI18NDefine.Instance_Lock, false);
            return;
        }
        HKEventSystem.getInstance().broadcastEvent(HKRoleEvent.ENTER_INSTANCE, m_instanceID);
    }

    public void Refresh()
    {
        m_lockObject.SetActive(HKSingletonMonoBehaviour<HKChapterDataManager>.GetInstance().GetFuBenDatById(m_instanceID) == null);
        UpdateLeagueIcon();
    }

    public void UpdateLeagueIcon()
    {
        HKInstanceBestPass best = HKSingletonMonoBehaviour<HKChapterDataManager>.GetInstance().m_InstanceBastPass;
        // The manager holds a single best-pass record, so only a point whose id matches it shows
        // the marker.
        m_leagueIcon.SetActive(best != null && best.m_instanceId == m_instanceID);
    }
}
