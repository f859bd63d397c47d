/*
 * Main city screen. Start makes the friends and stronger buttons open their windows directly, and
 * makes the world map button pick a chapter and broadcast the world map module event. OnOpen
 * refreshes the task red points and redraws the four city buttons' tips from the set recorded in
 * HKCityMainManager.
 */
using UnityEngine;

/// <summary>
/// 主城主界面: 世界地图/好友/变强/裂缝/世界Boss按钮, 任务快捷栏和红点, 聊天提示
/// </summary>
public class HKCityMainWindowLayer : HKUIWindowBase
{
    public GameObject m_worldMapButton;
    public HKMenuButtonControl m_friendsListBtn;
    public HKMenuButtonControl m_moreStrongButton;
    public HKMenuButtonControl m_riftButton;
    public HKMenuButtonControl m_worldBossButton;
    public GameObject m_quickTaskOfGuideObject;
    public GameObject m_quickTaskOfDailyObject;
    public GameObject m_quickTaskOfBranchObject;
    public UISprite m_taskGuideRedPoint;
    public UISprite m_taskDailyRedPoint;
    public UISprite m_taskBranchRedPoint;
    public Transform LockTargetMenuContainer;
    public HKSocialTipManager tipManager;

    private void Start()
    {
        // 好友按钮不在菜单窗口的按钮表里，自己打开好友窗口
        m_friendsListBtn.Init();
        m_friendsListBtn.onMenuBtnClick += _btn => HKUIManager.GetInstance().OpenWindow(HKUIDefine.WindowType.FriendsListsWindow, false);
        // 变强按钮同样不在菜单里, 打开变强界面
        m_moreStrongButton.Init();
        m_moreStrongButton.onMenuBtnClick += _btn => HKUIManager.GetInstance().OpenWindow(HKUIDefine.WindowType.MoreStrong, false);
        // 世界地图按钮走菜单的模块路由
        UIEventListener.Get(m_worldMapButton).onClick += go =>
        {
            // 按钮打开: 回到上次看的章节, 没有则最新解锁的章节(关闭时记下)
            HKApplicationDefine.OpenWorldMapByButton = true;
            // Reuses the last viewed chapter when it is positive; otherwise it takes the chapter
            // of the newest unlocked default instance.
            HKApplicationDefine.CurrentChapterId = HKApplicationDefine.LastTimeChapterId > 0 ? HKApplicationDefine.LastTimeChapterId : HKChapterDataManager.GetInstance().NewestUnlockDefaultChapterId();
            HKEventSystem.getInstance().broadcastEvent(HKRoleEvent.OPEN_MODUGLE, HKModuleDefine.moduleType.worldMap);
        };
    }

    public override void OnOpen()
    {
        base.OnOpen();
        UpdateTaskButtonsState();
        // 窗口打开前到的红点(进主城时的 104201)在这里画上
        foreach (HKMenuButtonControl btn in new HKMenuButtonControl[] { m_friendsListBtn, m_moreStrongButton, m_riftButton, m_worldBossButton })
        {
            // ChangeShowTip only draws to windows it can fetch, so tips recorded while this window
            // was not available are drawn here.
            HKCityMainManager.GetInstance().CheckByOpenModule(btn.moduleType);
        }
    }

    /// <summary>
    /// 刷新支线/日常/引导任务的红点
    /// </summary>
    public void UpdateTaskButtonsState()
    {
        // Each red point is shown or hidden from its own manager on every call.
        m_taskBranchRedPoint.gameObject.SetActive(HKTaskManager.GetInstance().HaveNoCommitTask_Branch());
        m_taskDailyRedPoint.gameObject.SetActive(HKTaskDailyDataManager.GetInstance().HasFinished(0));
        m_taskGuideRedPoint.gameObject.SetActive(HKTaskNoviceDataManager.GetInstance().HaveNoGetReward());
        // The guide quick-task entry is visible only while guide ids remain in the wanted list.
        m_quickTaskOfGuideObject.SetActive(HKTaskNoviceDataManager.GetInstance().m_wantGuideIdList.Count > 0);
    }
}
