/*
 * A world-map chapter marker: RefreshItem stores the state and toggles the lock and hard overlays,
 * and a click either shows the locked tip or hands the chapter and a 0.2 second zoom time to
 * m_checkItem.
 */
using System;
using UnityEngine;

/// <summary>
/// 世界地图上的章节标识, 已解锁时点击进入章节
/// </summary>
public class HKChapterItem : MonoBehaviour
{
    public int m_chapterIndex;
    public GameObject m_lockObject;
    public GameObject m_hardObject;
    //点击回调: 章节, 缩放时间
    public Action<int, float> m_checkItem;

    private int m_state;

    void Awake()
    {
        UIEventListener.Get(gameObject).onClick += OnClick;
    }

    private void OnClick(GameObject _go)
    {
        // m_state starts at 0, so a marker clicked before RefreshItem is treated as locked.
        if (m_state == 0)
        {
            HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg(HKI18NDefine.ChapterUnlockTip(m_chapterIndex, false), false);
            return;
        }
        if (m_checkItem != null)
        {
            m_checkItem(m_chapterIndex, 0.2f);
        }
    }

    /// <summary>
    /// 0未解锁, 1普通已解锁, 2困难也已解锁
    /// </summary>
    public void RefreshItem(int _state)
    {
        m_state = _state;
        m_lockObject.SetActive(_state == 0);
        m_hardObject.SetActive(_state == 2);
    }
}
