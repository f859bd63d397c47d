/*
 * Event handlers on the shared HKEventSystem that each take a boxed payload, cast it to the type
 * they expect, and then act on UI windows and data singletons. The largest, QuickTask, sends a
 * task to one place in priority order: its begin NPC, a UI window, a stage, and then a target-type
 * fallback. Several paths set HKApplicationDefine.CurrentChapterId, select a difficulty on the
 * WorldMap window's chapter manager, and broadcast OPEN_MODUGLE; some then raise ENTER_INSTANCE
 * after a 0.5 second vp_Timer delay. The remaining handlers refresh or open task, guide, dungeon,
 * item and team windows, mostly only when the target window exists and is active.
 */
using System.Collections.Generic;
using System;
using UnityEngine;


public partial class HKEventSystem
{
    /// <summary>
    /// Receives a boxed int task id. Each branch below returns, so only the first matching rule
    /// acts: begin NPC, then floating UI window, then stage entry, then the local_target_type
    /// switch.
    /// </summary>
    public void QuickTask(System.Object _obj)
    {
        // 接取完成任务
        int taskId = (int)_obj;
        var _currentTask = HKTaskManager.GetInstance().GetTaskById(taskId);
        var _taskState = _currentTask.m_taskState;
        int beginNpcId = _currentTask.m_taskJsonData.begin_npc_id;
        int endNpcId = _currentTask.m_taskJsonData.end_npc_id;
    
        // A non-zero begin NPC id overrides every other rule. The method returns here even when
        // the task state matches none of the cases and nothing is broadcast.
        if (beginNpcId != 0)
        {
            // CanAccept, UNFINISHED and NoSubmit all broadcast event 1093 with the same payload
            // {beginNpcId, 1}. Any other state does nothing.
            switch (_taskState)
            {
                case HKTaskDefine.HKTaskState.CanAccept:
                    {
                        int[] paramet = new int[] { beginNpcId, 1 };
                        HKEventSystem.getInstance().broadcastEvent(1093, paramet);
                    }
                    break;
                case HKTaskDefine.HKTaskState.UNFINISHED:
                    int[] parametUn = new int[] { beginNpcId, 1 };
                    HKEventSystem.getInstance().broadcastEvent(1093, parametUn);
                    break;
                case HKTaskDefine.HKTaskState.NoSubmit:
                    int[] parametFi = new int[] { beginNpcId, 1 };
                    HKEventSystem.getInstance().broadcastEvent(1093, parametFi);
                    break;
                default:
                    break;
            }
            return;
        }

        // 是否可以打开浮动界面
        if (_currentTask.m_taskJsonData.IsOpenUIWindow())
        {
            // The four main HUD windows are closed before the window type stored in the task data
            // is opened.
            HKUIManager.GetInstance().CloseWindow(HKUIDefine.WindowType.MainHeroInfo, true);
            HKUIManager.GetInstance().CloseWindow(HKUIDefine.WindowType.TaskProgressWindow, true);
            HKUIManager.GetInstance().CloseWindow(HKUIDefine.WindowType.JoyPanel, true);
            HKUIManager.GetInstance().CloseWindow(HKUIDefine.WindowType.MainCity, true);
            HKUIDefine.WindowType uiWindow = _currentTask.m_taskJsonData.GetUIWindow();
            HKUIManager.GetInstance().OpenWindow(uiWindow);
            return;
        }

        // 是否进入副本
        if (_currentTask.m_taskJsonData.IsEnterInatance())
        {
            // The stage model is looked up by the task's instance_id. instance_type 2 goes to the
            // branch-stage window, and every other type goes through the world map.
            int tempInstanceId = _currentTask.m_taskJsonData.instance_id;
            HKInstanceModel instanceData = HKInstanceModelManager.GetInstance().GetInstanceModelById(tempInstanceId);

            if(instanceData.instance_type == 2)
            {
                //直接打开，设置数据
                HKUIManager.GetInstance().CloseWindow(HKUIDefine.WindowType.MainHeroInfo, true);
                HKUIManager.GetInstance().CloseWindow(HKUIDefine.WindowType.TaskProgressWindow, true);
                HKUIManager.GetInstance().CloseWindow(HKUIDefine.WindowType.JoyPanel, true);
                HKUIManager.GetInstance().CloseWindow(HKUIDefine.WindowType.MainCity, true);


                // OpenWindow returns the window GameObject here, and its HKBranchInstanceWindow is
                // told which stage page to show.
                GameObject _windowEnemyObject = HKUIManager.GetInstance().OpenWindow(HKUIDefine.WindowType.BranchInstanceWindow);
                HKBranchInstanceWindow _branchWin = _windowEnemyObject.GetComponent<HKBranchInstanceWindow>();
                _branchWin.JumpPageByInstanceId(tempInstanceId);


            }else{
                // A difficulty value of 2 is the hard (Epic) mode. It is gated by the
                // InstacenHard_Open module, and a closed module stops the method even when no
                // unlock data exists to build the tip from.
                if (instanceData.difficulty == 2)
                {
                    // 难度
                    bool _canOpenEpic = HKModuleOpenDataManager.GetInstance().IsOpen(HKModuleDefine.moduleType.InstacenHard_Open);
                    if (!_canOpenEpic)
                    {
                        var _item = HKModuleOpenManager.GetInstance().GetModuleOpenDataByModuleId(HKModuleDefine.moduleType.InstacenHard_Open);
                        if (_item != null)
                        {
                            // Example: with unlock_level 30 the tip reads "reach Grade 30to unlock
                            // Epic mode". The format string has no space before "to".
                            HKMsgTipsTools.GetInstance().sendRoleMsg(string.Format("Grade too low，reach Grade {0}to unlock Epic mode", _item.unlock_level), false);
                        }
                        return;
                    }
                }
        
                // A null result from GetFuBenDatById is treated as the stage not yet reachable, so
                // the player gets a tip and nothing opens.
                HKFuBenItemData _fb = HKChapterDataManager.GetInstance().GetFuBenDatById(tempInstanceId);
                if (_fb == null)
                {
                    HKMsgTipsTools.GetInstance().sendRoleMsg("Stage locked, please challenge previous stage", false);
                    return;
                }
                // Order matters here. The chapter id and difficulty are set on the WorldMap window
                // before OPEN_MODUGLE is broadcast.
                HKApplicationDefine.CurrentChapterId = instanceData.chapter_id;
                GameObject _windowObject = HKUIManager.GetInstance().GetWindow(HKUIDefine.WindowType.WorldMap, true);
                HKChapterWindowManager _chapterWindowManager = _windowObject.GetComponent<HKWorldWindowManager>().m_chapterWindowManager;
                // Example: difficulty 2 gives _isHard true, and any other value gives false.
                bool _isHard = instanceData.difficulty == 2 ? true : false;
                _chapterWindowManager.SelectDifficulty(_isHard);
                // 打开
                HKTaskManager.GetInstance().m_openLayerOfQuick = true;
                // m_openLayerOfQuick is set just before this broadcast. It marks the world-map
                // opening as coming from a quick task; the Epic path also sets it, while
                // OpenWorldMapByInstanceId does not.
                HKEventSystem.getInstance().broadcastEvent(HKRoleEvent.OPEN_MODUGLE, HKModuleDefine.moduleType.worldMap);
                // ENTER_INSTANCE is sent 0.5 seconds after the world map is requested. The closure
                // captures tempInstanceId, so the id in effect at scheduling time is the one used.
                vp_Timer.In(0.5f, delegate ()
                {
                    HKEventSystem.getInstance().broadcastEvent(HKRoleEvent.ENTER_INSTANCE, tempInstanceId);
                }, null);
            }

            return;
        }
    

        // Fallback for tasks with no begin NPC, UI window or stage. Target types not listed below
        // do nothing.
        switch (_currentTask.m_taskJsonData.local_target_type)
        {
            case HKTaskDefine.HKTargetType.MiShi:
                HKRequestManager.getInstance().reqQueRomitCityInfo();
                break;
            // m_attackDungeon is cleared before the dungeon scene is loaded through the loading
            // scene.
            case HKTaskDefine.HKTargetType.DungeonAttack_Num:
                // 跳转副本
                HKDungeonNetData.GetInstance().m_attackDungeon = false;
                HKLoadSceneManager.GetInstance().LoadSceneByLoadingScene("HKScene_Dungeon", null);
                break;
            case HKTaskDefine.HKTargetType.StarGather_Chapter:

                // StarGather_Chapter requires exactly three '|'-separated fields, and the first
                // one is the difficulty. Example: "2|a|b" gives chapter type 2, so hard is true. A
                // different field count returns silently, and a non-numeric first field makes
                // int.Parse throw.
                string[] _array2 = _currentTask.m_taskJsonData.target_conditions.Split('|');// 0是当前的难度
                if (_array2.Length != 3)
                    return;
                int _chapterType = int.Parse(_array2[0]);
                bool _isHard2 = _chapterType == 2 ? true : false;

                // The chapter id comes from local_targetId, not from target_conditions. The unlock
                // check uses that id together with the parsed difficulty.
                int _temp2 = _currentTask.m_taskJsonData.local_targetId;
                bool _unlock2 = HKChapterDataManager.GetInstance().GetChapterUnlockState(_temp2, _isHard2);
                if (!_unlock2)
                {
                    HKMsgTipsTools.GetInstance().sendRoleMsg(HKI18NDefine.ChapterUnlockTip(_temp2, _isHard2), false);
                    return;
                }

                // Same world-map opening as the stage path, but it schedules no ENTER_INSTANCE.
                // The map opens at the chapter only.
                HKTaskManager.GetInstance().m_openLayerOfQuick = true;
                HKApplicationDefine.CurrentChapterId = _temp2;
                GameObject _windowObject2 = HKUIManager.GetInstance().GetWindow(HKUIDefine.WindowType.WorldMap, true);
                HKChapterWindowManager _chapterWindowManager2 = _windowObject2.GetComponent<HKWorldWindowManager>().m_chapterWindowManager;
                _chapterWindowManager2.SelectDifficulty(_isHard2);
                HKEventSystem.getInstance().broadcastEvent(HKRoleEvent.OPEN_MODUGLE, HKModuleDefine.moduleType.worldMap);
                break;
            case HKTaskDefine.HKTargetType.Pass_Chapter:
                // Pass_Chapter follows the same steps as StarGather_Chapter but requires exactly
                // two fields. Example: "1|x" gives normal difficulty.
                string[] _array3 = _currentTask.m_taskJsonData.target_conditions.Split('|');// 0是当前的难度
                if (_array3.Length != 2)
                    return;
                int _chapterType3 = int.Parse(_array3[0]);
                bool _isHard3 = _chapterType3 == 2 ? true : false;

                int _temp3 = _currentTask.m_taskJsonData.local_targetId;
                bool _unlock3 = HKChapterDataManager.GetInstance().GetChapterUnlockState(_temp3, _isHard3);
                if (!_unlock3)
                {
                    HKMsgTipsTools.GetInstance().sendRoleMsg(HKI18NDefine.ChapterUnlockTip(_temp3, _isHard3), false);
                    return;
                }

                HKTaskManager.GetInstance().m_openLayerOfQuick = true;
                HKApplicationDefine.CurrentChapterId = _temp3;
                GameObject _windowObject3 = HKUIManager.GetInstance().GetWindow(HKUIDefine.WindowType.WorldMap, true);
                HKChapterWindowManager _chapterWindowManager3 = _windowObject3.GetComponent<HKWorldWindowManager>().m_chapterWindowManager;
                _chapterWindowManager3.SelectDifficulty(_isHard3);
                HKEventSystem.getInstance().broadcastEvent(HKRoleEvent.OPEN_MODUGLE, HKModuleDefine.moduleType.worldMap);
                break;
        }
    }

    /// <summary>
    /// Opens the world map at a stage's chapter and difficulty, then enters the stage after a
    /// delay. It follows the non-branch stage path of QuickTask, but without the Epic gate and
    /// without setting m_openLayerOfQuick.
    /// </summary>
    public void OpenWorldMapByInstanceId(System.Object _obj)
    {
        int tempInstanceId = (int)_obj;
        HKFuBenItemData _fb = HKChapterDataManager.GetInstance().GetFuBenDatById(tempInstanceId);
        // The unlock check runs before the stage model lookup. A locked stage shows a tip, while a
        // missing model returns with no message.
        if (_fb == null)
        {
            HKMsgTipsTools.GetInstance().sendRoleMsg("Stage locked, please challenge previous stage", false);
            return;
        }
        HKInstanceModel instanceData = HKInstanceModelManager.GetInstance().GetInstanceModelById(tempInstanceId);
        if (instanceData == null)
        {
            return;
        }

        HKApplicationDefine.CurrentChapterId = instanceData.chapter_id;
        GameObject _windowObject = HKUIManager.GetInstance().GetWindow(HKUIDefine.WindowType.WorldMap, true);
        HKChapterWindowManager _chapterWindowManager = _windowObject.GetComponent<HKWorldWindowManager>().m_chapterWindowManager;
        bool _isHard = instanceData.difficulty == 2 ? true : false;
        _chapterWindowManager.SelectDifficulty(_isHard);
        // 打开
        HKEventSystem.getInstance().broadcastEvent(HKRoleEvent.OPEN_MODUGLE, HKModuleDefine.moduleType.worldMap);
        // Same 0.5 second deferral as in QuickTask, so the map open is requested before the stage
        // entry.
        vp_Timer.In(0.5f, delegate ()
        {
            HKEventSystem.getInstance().broadcastEvent(HKRoleEvent.ENTER_INSTANCE, tempInstanceId);
        }, null);
    }

    /// <summary>
    /// The payload is ignored. Reward items are shown only when the stage description window is
    /// active and carries an HKIntanceDescribe.
    /// </summary>
    public void InstanceQunickAttackResultBack(System.Object _obj)
    {
        // 攻击结果反馈
        GameObject _windowInstanceDObject = HKUIManager.GetInstance().GetWindow(HKUIDefine.WindowType.Instance_DefaultDiscribe, false);
        HKIntanceDescribe _windInstance = _windowInstanceDObject.GetComponent<HKIntanceDescribe>();
        if (_windowInstanceDObject.activeSelf && _windInstance != null)
        {
            _windInstance.m_quickAttackLayer.ShowRewardItems();
        }
    }

    /// <summary>
    /// The payload is cast with as, so a non-string arrives as null. It is passed to the login
    /// window's SDK login handler, and only a log entry is written when the window is not found.
    /// </summary>
    public void IphoneLoginVerify(System.Object _obj)
    {
        string userInfo = _obj as string;
        GameObject _logObj = HKUIManager.GetInstance().GetWindow(HKUIDefine.WindowType.Login, false);
        if (_logObj != null)
        {
            HKUILoginWindow _loginWin = _logObj.GetComponent<HKUILoginWindow>();
            _loginWin.onSDKLoginGame(userInfo);
        }
        else
        {
            Debug.Log("无法获取到窗口");
        }
    }

    /// <summary>
    /// Payloads that are not an OpenSkillItem are ignored. The skill-open window is obtained as its
    /// typed component and given the data only if the result is non-null.
    /// </summary>
    public void ShowSkillOpen(System.Object obj)
    {
        OpenSkillItem item = obj as OpenSkillItem;
        if (item == null)
        {
            return;
        }

        var _win = HKUIManager.GetInstance().GetWindow<HKSkillOpenUI>(HKUIDefine.WindowType.SkillOpenWin, true);
        if(_win!=null)
            _win.SetOpenSkillData(item);
    }

    /// <summary>
    /// Accepts only an HKItemDataL whose model is an equipment item. HeroDetailedInfoWindow is
    /// registered as the window to reopen for EquipMagicWindow, and this happens before the hero
    /// window is closed and the equipment window opened.
    /// </summary>
    public void OpenEquipMagicWindow(System.Object obj)
    {
        var item = obj as HKItemDataL;
        if (item == null || !item.itemModel.IsEquip())
        {
            return;
        }

        List<HKUIDefine.WindowType> reopenWinList = new List<HKUIDefine.WindowType>();
        reopenWinList.Add(HKUIDefine.WindowType.HeroDetailedInfoWindow);
        HKUIManager.GetInstance().AddReopenWindow(HKUIDefine.WindowType.EquipMagicWindow, reopenWinList, false);
        HKUIManager.GetInstance().CloseWindow(HKUIDefine.WindowType.HeroDetailedInfoWindow, false);

        var win = HKUIManager.GetInstance().OpenWindow(HKUIDefine.WindowType.EquipMagicWindow);
        if (win != null)
        {
            var equipMagic = win.GetComponent<HKEquipMagicWindow>();
            // SetData is called only when OpenWindow returned a window.
            equipMagic.SetData(item);
        }
    }

    /// <summary>
    /// Non-null HKItemDataL payloads of any item kind open the merge window, which receives the
    /// item through its typed component.
    /// </summary>
    public void OpenItemMergeWindow(System.Object obj)
    {
        var item = obj as HKItemDataL;
        if (item == null)
        {
            return;
        }

        var win = HKUIManager.GetInstance().OpenWindow<HKItemMergeWindow>(HKUIDefine.WindowType.ItemMergeWindow);
        if (win != null)
        {
            win.SetData(item);
        }
    }

    /// <summary>
    /// Opens the same EquipMagicWindow as OpenEquipMagicWindow with the same equipment-only filter.
    /// It registers no reopen window and closes nothing first.
    /// </summary>
    public void OpenSmeltingWindow(System.Object obj)
    {
        var item = obj as HKItemDataL;
        if (item == null || !item.itemModel.IsEquip())
        {
            return;
        }

        var win = HKUIManager.GetInstance().OpenWindow(HKUIDefine.WindowType.EquipMagicWindow);
        if (win != null)
        {
            var equipMagic = win.GetComponent<HKEquipMagicWindow>();
            equipMagic.SetData(item);
        }
    }

    /// <summary>
    /// Opens the task list, then selects a tab by button name. Names other than the three listed
    /// leave button null, so no tab click is made and the window keeps whatever tab it shows.
    /// </summary>
    public void SetTaskListDefaultButton(System.Object _obj)
    {
        string _btnName = _obj as string;
        GameObject button = null;
        
        GameObject windowObject = HKUIManager.GetInstance ().OpenWindow (HKUIDefine.WindowType.TaskListWindow);
        if (windowObject == null) {
            return;
        }
        HKTaskListWindow windowTaskList = windowObject.GetComponent<HKTaskListWindow> ();
        switch (_btnName)
        {
            case "Button_MainTaskList":
                button = windowTaskList.mainTaskBtn;
                break;
            case "Button_TaskBranch":
                button = windowTaskList.branchTaskBtn;
                break;
            case "Button_TaskDaily":
                button = windowTaskList.everyDayTaskBtn;
                break;
        }
        if (button != null)
        {
            // The tab is switched through the window's own OnTabClick handler, passing the button
            // GameObject, rather than by setting state directly.
            windowTaskList.OnTabClick(button);
        }
    }

    /// <summary>
    /// The payload is ignored. Each of the main city's branch and daily quick-task layers is
    /// refreshed independently when its component exists.
    /// </summary>
    public void UpdateBranshAndDailyTaskInfo(System.Object _obj)
    {
        GameObject _mainCityWindow = HKUIManager.GetInstance().GetWindow(HKUIDefine.WindowType.MainCity, false);
        HKCityMainWindowLayer _mainWindow = _mainCityWindow.GetComponent<HKCityMainWindowLayer>();
        if (_mainWindow != null)
        {
            GameObject _quickTaskBranchObj = _mainWindow.m_quickTaskOfBranchObject;
            GameObject _quickTaskDailyObj = _mainWindow.m_quickTaskOfDailyObject;
            HKTaskBranchDesLayer _branchLayer = _quickTaskBranchObj.GetComponent<HKTaskBranchDesLayer>();
            HKTaskDailyDesLayer _dailyLayer = _quickTaskDailyObj.GetComponent<HKTaskDailyDesLayer>();
            if (_branchLayer != null)
            {
                _branchLayer.UpdateTaskInfo();
            }
            if (_dailyLayer != null)
            {
                _dailyLayer.UpdateTaskInfo();
            }
        }
    }

    /// <summary>
    /// Expects an int[] of {guide task id, action}. Action 0 is the open/guide path and any other
    /// value is the claim/guide path. Arrays shorter than 2 are logged and ignored.
    /// </summary>
    public void TodoTaskGuide(System.Object _obj)
    {
        int[] paramet = _obj as int[];
        if (paramet.Length < 2)
        {
            HKDebug.Log("引导任务参数传入参数");
            return;
        }
        int _id = paramet[0];
        int todo = paramet[1];
        Table_TaskNovice _table = HKTaskNoviceDataManager.GetInstance().GeTaskNoviceModelById(_id);

        // Example with id 5: {5,0} and state NoGetReward closes all windows and opens
        // GuideTaskWindow, while {5,1} in that state requests the reward for id 5. A state of 0
        // does nothing in either path.
        if (todo == 0)
        {
            if (_table.m_taskState == Table_TaskNovice.TaskNoviceState.NoGetReward)
            {
                HKUIManager.GetInstance().closeAllWindow();
                HKUIManager.GetInstance().OpenWindow(HKUIDefine.WindowType.GuideTaskWindow);
            }
            else if (_table.m_taskState != 0)
            {
                // For any other non-zero state, guide 2 starts only when the wanted-guide list is
                // non-empty, after the guide window is closed and id is marked as the wanted
                // guide.
                if (HKTaskNoviceDataManager.GetInstance().m_wantGuideIdList.Count > 0)
                {
                    HKUIManager.GetInstance().CloseWindow(HKUIDefine.WindowType.GuideTaskWindow, true);
                    HKTaskNoviceDataManager.GetInstance().WantGuideTaskNovice(_id);
                    HKGuideManager.GetInstance().StartGuide(2);
                }
            }
        }
        else
        {
            if (_table.m_taskState == Table_TaskNovice.TaskNoviceState.NoGetReward)
            {
                HKRequestManager.getInstance().TaskGuideGetReward(_id);
            }
            else if (_table.m_taskState != 0)
            {
                if (HKTaskNoviceDataManager.GetInstance().m_wantGuideIdList.Count > 0)
                {
                    HKUIManager.GetInstance().CloseWindow(HKUIDefine.WindowType.GuideTaskWindow, true);
                    HKTaskNoviceDataManager.GetInstance().WantGuideTaskNovice(_id);
                    HKGuideManager.GetInstance().StartGuide(2);
                }
            }
        }
    }

    /// <summary>
    /// The payload is ignored. It ends the current guide through the guide manager.
    /// </summary>
    public void CancleGuide(System.Object _obj)
    {
        HKGuideManager.GetInstance().FinishGuide();
    }
    
    /// <summary>
    /// The payload is ignored. It first refreshes the guide window's task list if that layer is
    /// active, and then syncs the main city guide entry with the wanted-guide count.
    /// </summary>
    public void RefreshTaskGuideLayer(System.Object _obj)
    {
        // 刷新列表
        GameObject _taskGuideWindow = HKUIManager.GetInstance().GetWindow(HKUIDefine.WindowType.GuideTaskWindow, false);
        if (_taskGuideWindow != null)
        {
            GameObject _taskGuideLayer = _taskGuideWindow.GetComponent<HKTaskGuideWindowManager>().m_taskGuideObject;
            if (_taskGuideLayer != null && _taskGuideLayer.activeSelf)
            {
                _taskGuideLayer.GetComponent<HKTaskGuideLayer>().RefreshItemList();
            }
        }


        int _wantCount = HKTaskNoviceDataManager.GetInstance().m_wantGuideIdList.Count;
        GameObject _mainCityWindow = HKUIManager.GetInstance().GetWindow(HKUIDefine.WindowType.MainCity, false);
        // 右小
        if (_mainCityWindow != null && _mainCityWindow.activeSelf)
        {
            HKCityMainWindowLayer _cityMainWindow = _mainCityWindow.GetComponent<HKCityMainWindowLayer>();
            GameObject _quickTaskGuideObject = _cityMainWindow.m_quickTaskOfGuideObject;
            // A non-zero count either refreshes the entry if it is visible or only activates it if
            // it is hidden. A zero count hides it.
            if (_wantCount > 0)
            {
                HKTaskGuideDesLayer _taskDes = _quickTaskGuideObject.GetComponent<HKTaskGuideDesLayer>();
                if (_taskDes != null)
                {
                    if (_quickTaskGuideObject.gameObject.activeSelf)
                    {
                        _taskDes.UpdateTaskInfo();
                    }
                    else
                    {
                        _quickTaskGuideObject.gameObject.SetActive(true);
                    }
                }
            }
            else
            {
                _quickTaskGuideObject.gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Before any refresh, the daily guide is reported as finished when GetTaskDailyList(0, 0) is
    /// empty and that guide can be done. This step runs even when the main city window is missing.
    /// </summary>
    public void RefreshQuickTaskDes(System.Object _obj)
    {
        if (HKTaskDailyDataManager.GetInstance().GetTaskDailyList(0, 0).Count <= 0 && HKTaskNoviceDataManager.GetInstance().CanToDoGuideTask(HKTaskNoviceDataManager.GetInstance().m_dailyGuideId))
        {
            HKRequestManager.getInstance().sendMessageMarkIsFinish(HKTaskNoviceDataManager.GetInstance().m_dailyGuideId);
        }

        //任务
        GameObject _mainCityWindow = HKUIManager.GetInstance().GetWindow(HKUIDefine.WindowType.MainCity, false);
        if (_mainCityWindow == null)
            return;
        HKCityMainWindowLayer _cityMainWindow = _mainCityWindow.GetComponent<HKCityMainWindowLayer>();
        // The payload is a boxed int choosing which red point to update: 1 branch, 2 daily (also
        // refreshing an active daily layer), 3 guide reward, and 4 all three. Other values change
        // nothing here.
        int _refreshType = (int)_obj;
        switch (_refreshType)
        {
            case 1:
                bool _haveNoCommitBranche = HKTaskManager.GetInstance().HaveNoCommitTask_Branch();
                _cityMainWindow.m_taskBranchRedPoint.gameObject.SetActive(_haveNoCommitBranche);
                break;
            case 2:
                bool _haveNoCommitDaliy = HKTaskDailyDataManager.GetInstance().HasFinished(0);
                _cityMainWindow.m_taskDailyRedPoint.gameObject.SetActive(_haveNoCommitDaliy);
                GameObject _quickTaskDailyObj = _cityMainWindow.m_quickTaskOfDailyObject;
                if (_quickTaskDailyObj != null && _quickTaskDailyObj.gameObject.activeInHierarchy)
                {
                    HKTaskDailyDesLayer _dailyLayer = _quickTaskDailyObj.GetComponent<HKTaskDailyDesLayer>();
                    if (_dailyLayer != null)
                    {
                        _dailyLayer.UpdateTaskInfo();
                    }
                }
                break;
            case 3:
                bool _haveGuideReward = HKTaskNoviceDataManager.GetInstance().HaveNoGetReward();
                _cityMainWindow.m_taskGuideRedPoint.gameObject.SetActive(_haveGuideReward);
                break;
            case 4:
                bool _haveNoCommitBranche2 = HKTaskManager.GetInstance().HaveNoCommitTask_Branch();
                _cityMainWindow.m_taskBranchRedPoint.gameObject.SetActive(_haveNoCommitBranche2);
                bool _haveNoCommitDaliy2 = HKTaskDailyDataManager.GetInstance().HasFinished(0);
                _cityMainWindow.m_taskDailyRedPoint.gameObject.SetActive(_haveNoCommitDaliy2);
                bool _haveGuideReward2 = HKTaskNoviceDataManager.GetInstance().HaveNoGetReward();
                _cityMainWindow.m_taskGuideRedPoint.gameObject.SetActive(_haveGuideReward2);
                break;
        }
    }

    /// <summary>
    /// Runs only while the dungeon window is active in the hierarchy. The output data is refreshed
    /// before the payload is read.
    /// </summary>
    public void UpdateDungeonInfoByDeploy(System.Object _obj)
    {
        GameObject _windowDungeon = HKUIManager.GetInstance().GetWindow(HKUIDefine.WindowType.DungeonWindow, false);
        if (_windowDungeon == null || !_windowDungeon.activeInHierarchy)
            return;

        HKDungeonWindowManager _dungeonManager = _windowDungeon.GetComponent<HKDungeonWindowManager>();
        _dungeonManager.RefreshOutputData();

        HKDragObjectManager _dragModelManager = _dungeonManager.m_modelDeployObject.GetComponent<HKDragObjectManager>();
        HKDragCellitemManager _itemManager = _dragModelManager.m_dragCellItemManager;
        // The payload is an HKDungeonModelBaseData, and its room id plus H/V indices locate the
        // target cell. When no cell matches, the method returns before the room icons are
        // refreshed.
        HKDungeonModelBaseData _deployModelData = (HKDungeonModelBaseData)_obj;

        HKDragObjectItem _objectItem = _itemManager.GetCellItem(_deployModelData.m_roomId, _deployModelData.m_indexH, _deployModelData.m_indexV);
        if (_objectItem == null)
        {
            return;
        }
        // The deploy data is stored and the mercenary list and trap buttons are refreshed only
        // while a model is waiting to be added. The room icon buttons are refreshed for any found
        // cell.
        if (_dragModelManager.m_wantAddModelObject != null)
        {
            // 存储
            _dragModelManager.DeployModelBack(_deployModelData);
            _dragModelManager.RefreshMercenList();
            _dragModelManager.InitTrapButtons(true);
        }
        _dragModelManager.RefreshRoomIconButton(true);
    }

    /// <summary>
    /// The payload is ignored. Gather buttons are refreshed only when both the dungeon window and
    /// its drag manager are active in the hierarchy.
    /// </summary>
    public void UpdateDungeonInfoByMove(System.Object _obj)
    {
        GameObject _windowDungeon = HKUIManager.GetInstance().GetWindow(HKUIDefine.WindowType.DungeonWindow, false);
        if (_windowDungeon == null || !_windowDungeon.activeInHierarchy)
            return;

        HKDungeonWindowManager _dungeonManager = _windowDungeon.GetComponent<HKDungeonWindowManager>();
        HKDragObjectManager _dragModelManager = _dungeonManager.m_modelDeployObject.GetComponent<HKDragObjectManager>();
        if (_dragModelManager == null || !_dragModelManager.gameObject.activeInHierarchy)
            return;

        _dragModelManager.RefreshGatherOfModelButtons();
    }

    /// <summary>
    /// The payload is ignored. The match layer's cost is refreshed only while that layer is active
    /// in the hierarchy.
    /// </summary>
    public void MatchEnemyDungeonCostMoney(System.Object _obj)
    {
        GameObject _windowDungeon = HKUIManager.GetInstance().GetWindow(HKUIDefine.WindowType.DungeonWindow, false);
        if (_windowDungeon == null)
            return;

        HKDungeonWindowManager _dungeonManager = _windowDungeon.GetComponent<HKDungeonWindowManager>();
        if (_dungeonManager != null && _dungeonManager.m_matchPlayerObject.activeInHierarchy)
        {
            HKDungeonAttackLayer _attackLayer = _dungeonManager.m_matchPlayerObject.GetComponent<HKDungeonAttackLayer>();
            if (_attackLayer != null)
            {
                _attackLayer.RefreshCostMoney();
            }
        }
    }

    /// <summary>
    /// The payload is ignored. The dungeon window's message label is updated only if the window and
    /// its manager exist.
    /// </summary>
    public void UpdateMessageLabel(System.Object _obj)
    {
        GameObject _windowDungeon = HKUIManager.GetInstance().GetWindow(HKUIDefine.WindowType.DungeonWindow, false);
        if (_windowDungeon == null)
            return;

        HKDungeonWindowManager _dungeonManager = _windowDungeon.GetComponent<HKDungeonWindowManager>();
        if (_dungeonManager != null)
        {
            _dungeonManager.UpdateMessageLabel();
        }
    }

    /// <summary>
    /// The boxed int team type is stored in HKTeamListNetData, and the shared team list window is
    /// reparented under its host: 1 is the world boss window's Windows[1], 2 the guild team window,
    /// and 3 the rift window. Other values leave the list where it is.
    /// </summary>
    public void showTeamListWindow(System.Object obj)
    {
        var type = (int)obj;
        HKTeamListNetData.GetInstance().teamType = type;
        var listWin = HKUIManager.GetInstance().GetWindow(HKUIDefine.WindowType.TeamListWindow, true);
        switch (type)
        {
            case 1:
                var window = HKUIManager.GetInstance().GetWindow(HKUIDefine.WindowType.WorldBossWindow, false);
                HKWorldBossWindow worldBossWindow = window.GetComponent<HKWorldBossWindow>();
                listWin.transform.parent = worldBossWindow.Windows[1].transform;
                break;
            case 2:
                window = HKUIManager.GetInstance().GetWindow(HKUIDefine.WindowType.GuildTeamWindow, false);
                HKGuildTeamWindow guildTeamWindow = window.GetComponent<HKGuildTeamWindow>();
                listWin.transform.parent = guildTeamWindow.teamListWin.transform;
                break;
            case 3:
                window = HKUIManager.GetInstance().GetWindow(HKUIDefine.WindowType.RiftWindow, false);
                HKUIRiftWindow riftWindow = window.GetComponent<HKUIRiftWindow>();
                listWin.transform.parent = riftWindow.teamListWin.transform;
                break;
        }

        // Setting transform.parent keeps the world transform, so local scale and position are
        // reset to place the list at the container's origin at unit scale before it is opened.
        listWin.transform.localScale = Vector3.one;
        listWin.transform.localPosition = Vector3.zero;

        HKUIManager.GetInstance().OpenWindow(HKUIDefine.WindowType.TeamListWindow);
    }

    /// <summary>
    /// The payload is ignored. The guild team window is activated if needed and then asked to show
    /// its team list.
    /// </summary>
    public void ShowGuildTeamListWin(System.Object o)
    {
        GameObject _windowObj = HKUIManager.GetInstance().GetWindow(HKUIDefine.WindowType.GuildTeamWindow, false);

        if (_windowObj == null)
        {
            return;
        }

        if (!_windowObj.activeInHierarchy)
        {
            _windowObj.SetActive(true);
        }

        HKGuildTeamWindow _teamWindow = _windowObj.GetComponent<HKGuildTeamWindow>();
        _teamWindow.SetOpenTeamListWin(true);

    }

    public void ChangeGuildTeam3dModel(System.Object o)
    {
        // The payload is a boxed int: 1 shows the guild boss 3D model and any other value hides
        // it. Nothing happens unless the window is active in the hierarchy.
        bool _open = (int)o == 1;
        GameObject _windowObj = HKUIManager.GetInstance().GetWindow(HKUIDefine.WindowType.GuildTeamWindow, false);
        if (_windowObj == null || !_windowObj.activeInHierarchy)
        {
            return;
        }

        HKGuildTeamWindow _teamWindow = _windowObj.GetComponent<HKGuildTeamWindow>();
        _teamWindow.guildBossObj.Change3DModelActive(_open);
    }

    /// <summary>
    /// The payload is ignored. It closes the team list window.
    /// </summary>
    public void CloseTeamListWindow(System.Object o)
    {
        HKUIManager.GetInstance().CloseWindow(HKUIDefine.WindowType.TeamListWindow, true);
    }

    /// <summary>
    /// 宝库地下城-打开新的战报时，进入地下城需要打开战报界面
    /// </summary>
    /// <param name="_obj"></param>
    public void EnterDungeon(System.Object _obj)
    {
        // 是否是地下城引导任务: 如果是且没有战企，那么需要进行特权的指引
        if (HKDungeonNetData.GetInstance().m_chekNewBattleData)
        {
            // The flag is cleared at once, so the guide checks below run only once per time the
            // flag is set. Later entries take the else branch.
            HKDungeonNetData.GetInstance().m_chekNewBattleData = false;
            Table_TaskNovice _table = HKTaskNoviceDataManager.GetInstance().GeTaskNoviceModelById(HKTaskNoviceDataManager.GetInstance().m_DungeonGuideId);
            Table_TaskNovice _table2 = HKTaskNoviceDataManager.GetInstance().GeTaskNoviceModelById(HKTaskNoviceDataManager.GetInstance().m_DungeonMercenArrangeTaskId);
            // The dungeon guide (guide 3) takes priority. The mercenary-arrange guide (guide 1)
            // runs only once the dungeon guide task is NoGetReward or Finish.
            if (_table != null && _table.m_taskState == Table_TaskNovice.TaskNoviceState.ToDo)
            {
                HKTaskNoviceDataManager.GetInstance().WantGuideTaskNovice(HKTaskNoviceDataManager.GetInstance().m_DungeonGuideId);
                // 地下城指引
                HKGuideManager.GetInstance().StartGuide(3);
            }
            else if (_table2 != null && _table2.m_taskState == Table_TaskNovice.TaskNoviceState.ToDo && _table != null &&
                    (_table.m_taskState == Table_TaskNovice.TaskNoviceState.NoGetReward ||
                    _table.m_taskState == Table_TaskNovice.TaskNoviceState.Finish))
            {
                // 派遣任务
                HKTaskNoviceDataManager.GetInstance().WantGuideTaskNovice(HKTaskNoviceDataManager.GetInstance().m_DungeonMercenArrangeTaskId);
                HKGuideManager.GetInstance().StartGuide(1);
            }
            else
            {
                //是否可以打开战报
                if (HKDungeonNetData.GetInstance().HaveNewDataOfBattleDefense())
                {
                    // Event 1118 is broadcast with the battle-report layer name only when there is
                    // new defense battle data. The else branch below broadcasts it without that
                    // check.
                    HKEventSystem.getInstance().broadcastEvent(1118, "Button_BattleInfo");
                }
            }
        }
        else
        {
            //是否可以打开战报
            HKEventSystem.getInstance().broadcastEvent(1118, "Button_BattleInfo");
        }

    }

    /// <summary>
    /// The payload is the layer name. A request for "Button_BattleInfo" is refused with a tip when
    /// the battle data dictionary is empty.
    /// </summary>
    public void DungeonOpenLayer(System.Object _obj)
    {
        string _layerName = _obj as string;
        // 战报
        if (_layerName == "Button_BattleInfo" && HKDungeonNetData.GetInstance().m_dungeonBattleDataDic.Count == 0)
        {
            HKMsgTipsTools.GetInstance().sendRoleMsg("No battle data", false);
            return;
        }

        GameObject _windowDungeon = HKUIManager.GetInstance().GetWindow(HKUIDefine.WindowType.DungeonWindow, false);
        // The layer opens only while the dungeon window itself is active (activeSelf).
        if (_windowDungeon != null && _windowDungeon.activeSelf)
        {
            HKDungeonWindowManager _dungeonManager = _windowDungeon.GetComponent<HKDungeonWindowManager>();
            _dungeonManager.OpenLayer(_layerName);
        }
    }

    /// <summary>
    /// The payload is ignored. It switches the dungeon window to the "Button_Match" layer and, if
    /// that layer is now active in the hierarchy, reinitializes its attack layer.
    /// </summary>
    public void DungeonMatchEnemyBack(System.Object _obj)
    {
        GameObject _windowDungeon = HKUIManager.GetInstance().GetWindow(HKUIDefine.WindowType.DungeonWindow, false);
        if (_windowDungeon != null && _windowDungeon.activeInHierarchy)
        {
            HKDungeonWindowManager _dungeonManager = _windowDungeon.GetComponent<HKDungeonWindowManager>();
            _dungeonManager.OpenLayer("Button_Match");
            if (_dungeonManager.m_matchPlayerObject.activeInHierarchy)
            {
                HKDungeonAttackLayer _attackLayer = _dungeonManager.m_matchPlayerObject.GetComponent<HKDungeonAttackLayer>();
                if (_attackLayer != null)
                {
                    _attackLayer.InitWithLayer();
                }
            }
        }
    }

}
