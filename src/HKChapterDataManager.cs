/*
 * Answers unlock questions about chapters and difficulties from the unlocked instance ids the
 * server sends, which are held in m_fuBenDataDic. Each query walks those ids and looks each one up
 * in HKInstanceModelManager to get its chapter and difficulty. Results therefore follow the
 * dictionary as soon as it changes, and ids with no model are ignored. Only DIFFICULTY_HARD counts
 * as hard; every other difficulty value counts as the default mode.
 */
using System.Collections.Generic;

/// <summary>
/// 章节与关卡的解锁数据: 已解锁关卡(服务器下发)决定章节和难度是否解锁
/// </summary>
public class HKChapterDataManager : HKSingletonMonoBehaviour<HKChapterDataManager>
{
    public const int DIFFICULTY_HARD = 2;

    //已解锁的关卡: 关卡id -> 数据
    public Dictionary<int, HKFuBenItemData> m_fuBenDataDic = new Dictionary<int, HKFuBenItemData>();
    public HKInstanceBestPass m_InstanceBastPass;
    //扫荡奖励, key 1 为默认关卡
    public Dictionary<int, HKInstanceQuickAttackReward> m_quickAttackRewardDic = new Dictionary<int, HKInstanceQuickAttackReward>();

    public HKFuBenItemData GetFuBenDatById(int _instanceId)
    {
        HKFuBenItemData data;
        // TryGetValue leaves data at its default when the id is absent, so a locked instance gives
        // null, which GetChapterUnlockLinHun relies on.
        m_fuBenDataDic.TryGetValue(_instanceId, out data);
        return data;
    }

    private bool IsHard(HKInstanceModel _model)
    {
        return _model.difficulty == DIFFICULTY_HARD;
    }

    /// <summary>
    /// 某难度下已解锁的最新(id最大)关卡, 没有为0
    /// </summary>
    private int NewestUnlockInstanceId(bool _hard)
    {
        // Starting at 0 means only positive ids can win, and 0 comes back when no unlocked
        // instance matches the mode; for example, unlocked hard ids 2005 and 2010 give 2010.
        int newest = 0;
        foreach (int id in m_fuBenDataDic.Keys)
        {
            HKInstanceModel model = HKSingletonMonoBehaviour<HKInstanceModelManager>.GetInstance().GetInstanceModelById(id);
            if (model != null && IsHard(model) == _hard && id > newest)
            {
                newest = id;
            }
        }
        return newest;
    }

    private int ChapterOf(int _instanceId)
    {
        HKInstanceModel model = HKSingletonMonoBehaviour<HKInstanceModelManager>.GetInstance().GetInstanceModelById(_instanceId);
        // A missing model yields chapter 0 instead of throwing.
        return model == null ? 0 : model.chapter_id;
    }

    public int NewestUnlockDefaultInstanceId()
    {
        return NewestUnlockInstanceId(false);
    }

    public int NewestUnlockDiffcultInstanceId()
    {
        return NewestUnlockInstanceId(true);
    }

    public int NewestUnlockDefaultChapterId()
    {
        return ChapterOf(NewestUnlockDefaultInstanceId());
    }

    public int NewestUnlockDifficultChapterId()
    {
        return ChapterOf(NewestUnlockDiffcultInstanceId());
    }

    public bool HaveUnlockHard()
    {
        return NewestUnlockDiffcultInstanceId() > 0;
    }

    /// <summary>
    /// 章节在该难度下是否有已解锁的关卡
    /// </summary>
    public bool GetChapterUnlockState(int _chapterId, bool _hard)
    {
        // Returns at the first unlocked instance of the chapter in the requested mode; an empty
        // dictionary gives false.
        foreach (int id in m_fuBenDataDic.Keys)
        {
            HKInstanceModel model = HKSingletonMonoBehaviour<HKInstanceModelManager>.GetInstance().GetInstanceModelById(id);
            if (model != null && model.chapter_id == _chapterId && IsHard(model) == _hard)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// 章节状态: 0未解锁, 1普通已解锁, 2困难也已解锁
    /// </summary>
    public int ChapterUnlockState(int _chapterId)
    {
        // Hard is tested first, so a chapter with both modes unlocked reports 2, one with only
        // default instances reports 1, and one with none reports 0.
        if (GetChapterUnlockState(_chapterId, true))
        {
            return 2;
        }
        return GetChapterUnlockState(_chapterId, false) ? 1 : 0;
    }

    /// <summary>
    /// 章节灵魂奖励状态: -1章节未通关, 1可解锁, 0已解锁(unlock_turned 为2)
    /// </summary>
    public int GetChapterUnlockLinHun(int _chapterId)
    {
        // The chapter counts as cleared only when its last instance is in the unlocked set; then
        // unlock_turned of 2 gives 0 and any other value gives 1.
        int lastId = HKSingletonMonoBehaviour<HKInstanceModelManager>.GetInstance().LastInstanceIdOfChapter(_chapterId);
        HKFuBenItemData data = GetFuBenDatById(lastId);
        if (data == null)
        {
            return -1;
        }
        return data.unlock_turned == 2 ? 0 : 1;
    }
}
