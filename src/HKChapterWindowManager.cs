/*
 * Shows one chapter's detail view for the current difficulty. Awake indexes the instance points by
 * id. UpdateChatperInfo and SelectDifficulty then relabel the header, show only the points whose
 * model matches the chapter and the hard or default mode, and update the soul reward button from
 * HKChapterDataManager. Star box items are found through two parallel lists matched by index.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 章节详情: 当前章节和难度的关卡点, 星级宝箱, 灵魂奖励
/// </summary>
public class HKChapterWindowManager : MonoBehaviour
{
    //显示全部(编辑调试), 此时不播放地图缩放音效
    public static bool m_showAll = false;

    public int m_chapterId;
    public int m_difficulty = 1;        //1普通, 2困难
    public UILabel m_selectButtonName;  //关卡状态
    public GameObject m_starsBoxRewardObject;
    public GameObject m_linhunRewardLayerObject;
    public GameObject m_titleItemInstanceObject;
    public GameObject m_unlockEffectObject;
    public GameObject m_difficultyEffectObject;
    public UIButton m_linhunUnlockButton;
    public List<HKInstanceItem> m_instanceItems = new List<HKInstanceItem>();
    //星级宝箱: 宝箱id与显示项一一对应
    public List<int> m_boxRewardIds = new List<int>();
    public List<HKBoxRewardItem> m_boxRewardItems = new List<HKBoxRewardItem>();

    //关卡id -> 关卡点
    public Dictionary<int, HKInstanceItem> m_instanceDic = new Dictionary<int, HKInstanceItem>();

    void Awake()
    {
        foreach (HKInstanceItem item in m_instanceItems)
        {
            // If two items share an instance id, the later one replaces the earlier one, and the
            // earlier one is never shown or hidden through this dictionary.
            m_instanceDic[item.m_instanceID] = item;
        }
    }

    public HKBoxRewardItem GetRewardItemById(int _boxId)
    {
        int i = m_boxRewardIds.IndexOf(_boxId);
        // m_boxRewardIds[i] pairs with m_boxRewardItems[i]; an unknown id, or an index past the
        // end of the item list, returns null.
        return i >= 0 && i < m_boxRewardItems.Count ? m_boxRewardItems[i] : null;
    }

    public void UpdateChatperInfo(int _chapterId)
    {
        m_chapterId = _chapterId;
        // The bracketed hex values are NGUI color tags for the two parts of the label.
        m_selectButtonName.text = string.Format("[7eadb8]Chapter {0}  [c7e8ef]{1}", _chapterId, m_difficulty == HKChapterDataManager.DIFFICULTY_HARD ? "Epic" : HKI18NDefine.Instance_Default);
        ShowOrHideAllInstanceItem(0, true);
        RefreshLinHunUnlockButton();
    }

    /// <summary>
    /// 切换普通/困难
    /// </summary>
    public void SelectDifficulty(bool _hard)
    {
        m_difficulty = _hard ? HKChapterDataManager.DIFFICULTY_HARD : 1;
        UpdateChatperInfo(m_chapterId);
    }

    /// <summary>
    /// 显示(当前章节和难度的)或隐藏 _instanceId 的关卡点, 0 为全部
    /// </summary>
    public void ShowOrHideAllInstanceItem(int _instanceId, bool _show)
    {
        foreach (HKInstanceItem item in m_instanceDic.Values)
        {
            if (_instanceId != 0 && item.m_instanceID != _instanceId) continue;
            HKInstanceModel model = HKSingletonMonoBehaviour<HKInstanceModelManager>.GetInstance().GetInstanceModelById(item.m_instanceID);
            // Modes are compared only as hard or not hard, so with m_difficulty 1 every model
            // whose difficulty is not 2 matches, and a point without a model is hidden.
            bool inChapter = model != null && model.chapter_id == m_chapterId && (model.difficulty == HKChapterDataManager.DIFFICULTY_HARD) == (m_difficulty == HKChapterDataManager.DIFFICULTY_HARD);
            // With _show false every selected point is hidden whatever its chapter; only points
            // being shown get Refresh.
            item.gameObject.SetActive(_show && inChapter);
            if (_show && inChapter)
            {
                item.Refresh();
            }
        }
    }

    /// <summary>
    /// 章节灵魂奖励可解锁时显示解锁按钮
    /// </summary>
    public void RefreshLinHunUnlockButton()
    {
        m_linhunUnlockButton.gameObject.SetActive(HKSingletonMonoBehaviour<HKChapterDataManager>.GetInstance().GetChapterUnlockLinHun(m_chapterId) == 1);
    }

    public void HideUnlockEffect()
    {
        m_unlockEffectObject.SetActive(false);
    }

    public void ShowOrHidedifficultyEffect(bool _show)
    {
        m_difficultyEffectObject.SetActive(_show);
    }
}
