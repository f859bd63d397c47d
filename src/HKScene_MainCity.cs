/*
 * Prepares the main city scene each time it is entered and undoes part of that setup on exit.
 * EnterScene runs a long fixed sequence on shared singletons: it loads UI and audio prefabs,
 * places, revives and heals the hero, sets up the follow camera, spawns the city NPCs through
 * LoadNpc, and then picks which windows to open. That choice depends on first-entry sign-in state,
 * a level-up flag, pending story tasks and forced guides. ExitScene clears the NPC registry that
 * LoadNpc fills. Unless the next scene is the login scene, it also records the hero position and
 * removes the component EnterScene attached.
 */
using System;
using System.Collections.Generic;
using Assets.HKBaseRes.HKArtScripts;
using PigeonCoopToolkit.AllTheTags;
using UnityEngine;

public class HKScene_MainCity : HKSceneStateBaseModel
{
	/// <summary>
	/// Spawn point passed to HeroEnterMap on every entry. Because it is public and static, other
	/// code can change where the hero appears before EnterScene runs.
	/// </summary>
	public static Vector3 hero_Postion = new Vector3(283.5f,103.1218f,198.9f);
    /// <summary>
    /// Cached scene object that is looked up by name only while this is null. UnityEngine.Object's
    /// overloaded == treats a destroyed object as null, so after the city scene reloads the lookup
    /// runs again.
    /// </summary>
    public static GameObject bathHolyLightFX = null;
    public override void EnterScene(string _nextName = null, Action _loadEndEvent = null)
    {
        base.EnterScene(_nextName, _loadEndEvent);
        // Incremented on every entry, including the first.
        HKApplicationDefine.EnterMainCityNum++;
        
        HKSingletonMonoBehaviour<HKLoadSpriteManager>.GetInstance().LoadSpriteByFullPath("HKUI/Prefab/UI Root (3D)");
        // The camera turns toward the hero before HeroEnterMap moves the hero below, so it faces
        // the hero's position from before this entry.
        HKSingletonMonoBehaviour<HKCameraManager>.GetInstance().GetMainCameraGameObject().transform.LookAt(HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.transform);
        HKSingletonMonoBehaviour<HKLoadSpriteManager>.GetInstance().LoadSpriteByFullPath("HKAudioManagePrefab/HKAC_MainCity");

        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenRoot(HKUIDefine.RootType.CommonUI, true);
        HKUIBlackWindow.SetBlackWindow(1, true, false);
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenRoot(HKUIDefine.RootType.CityUI, true);
        HKGuanQiaPlay.Instance.data = null;
        string Level = HKToolsUtil.GetCurrentSceneNameByRuntime();

        // The progress window is closed for any scene name other than "HKScene_Dungeon".
        if (Level != "HKScene_Dungeon")
        {
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.DungeonAttackProgressWindow, true);
        }

        HKSingletonMonoBehaviour<HKTaskManager>.GetInstance().SetProgressWindow();
        HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().HeroEnterMap(hero_Postion);
        HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.power = HKSpriteDefine.HKSpritePower.Friendly;
        HKRequestManager.getInstance().reqOpenOrCloseView(true);
        HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.ShowOrHideByMeshRender(true, true, true);

        // A hero counts as dead if IsDead is true or hp cast to int is 0 or less. If hp is a
        // fractional type, a value such as 0.5 truncates to 0 and also triggers revival.
        if (HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.IsDead() || (int)HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.hp<=0)
        {
            HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.SpriteRevive();
            HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.SpriteBuff.RemoveBuff(1999);
            HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.RemoveDisableAction(HKSpriteStateDisableActionDefine.Banlock);
            HKDebug.Log("英雄进入城市复活","r");
        }
        else if (!HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.MountModule.isMountState)
        {
            HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.ActionPlayAction.PlayActionByName("STATE_IDLE.stand");

        }
		// Health is reset to maximum on every entry, whichever branch above ran.
		HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.hp = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.hp_max;
        HKUIXiHun.isWork = false;
		HKSingletonMonoBehaviour<HKUIManager>.GetInstance().InitWindow(HKUIDefine.WindowType.BianShenControlWindow);
        HKSmoothFollow smoothFollow = HKSingletonMonoBehaviour<HKCameraManager>.GetInstance().GetSmoothFollow();
        // The follow parameters are skipped when the camera has no smooth-follow component, but
        // the field of view below is still set.
        if (null != smoothFollow)
        {
            smoothFollow.distance = 14;
            smoothFollow.height = 7;
            smoothFollow.heightDamping = 15;
            smoothFollow.rotationDamping = 15;
        }
        HKSingletonMonoBehaviour<HKCameraManager>.GetInstance().GetMainCamera().fieldOfView = 30;   //视野30

        if (null != HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.cameraAnchor)
        {
            HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.cameraAnchor.localPosition = new Vector3(0,1.271f,0);
        }
        
        // Volumes are applied and the music restarted only when the track is not already playing,
        // so re-entering the city keeps the same track running.
        if (!HKAudio.IsPlaying("Sound_BGM_03"))
        {
            HKAudio.SetAudioEffectVolum(HKCommondSetting.AduioVolum);
            HKAudio.SetBgmVolum(HKCommondSetting.BgmVolume);
            HKAudio.PlayMusic("Sound_BGM_03", 0.5f);
        }

        // Fills HKSpriteManager.NPCs, which ExitScene clears. Each entry relies on the preceding
        // exit having emptied that registry.
        LoadNpc();
        // A new component is added on each entry. ExitScene destroys it only on exits that do not
        // lead to the login scene.
        HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.gameObject.AddComponent<HKHeroMianCityPointToServer>();
        HKApplicationDefine.FirstLoadOver = true;
        HKHeroL hk = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero;
        if (null != hk)
        {
            hk.RefreshFollowMercen();
            hk.ClearAllDisableActions();
            hk.SpriteBuff.RemoveAllBuff();
            hk.isGravity = true;
        }
        HKSingletonMonoBehaviour<HKGameQualitySetting>.GetInstance().SetGameQualityLevel(HKCommondSetting.GameQuality);

        // Reminders and menu tips start 1.5 seconds after entry rather than immediately.
        vp_Timer.In(1.5f, () =>
            {
                HKSingletonMonoBehaviour<HKRemindManage>.GetInstance().ExecutiveRemind();
                HKSingletonMonoBehaviour<HKMenuButtonTipsManager>.GetInstance().StartShowTip();
            });
        HKSingletonMonoBehaviour<HKCityMainManager>.GetInstance().CheckAll();
        
        // The flag is cleared right away, so only the first city entry takes this branch. Later
        // entries fall through to the else-if chain below.
        if (HKSingletonMonoBehaviour<HKSignInDataManager>.GetInstance().virgin)
        {
            HKSingletonMonoBehaviour<HKSignInDataManager>.GetInstance().virgin = false;
            HKSingletonMonoBehaviour<HKSDKUtils>.GetInstance().CheckToSendFiveStartsActivityToServer();

            //第一次登陆城镇的时候检测是否可以领取签到五段轮回
            HKSingletonMonoBehaviour<HKSDKUtils>.GetInstance().CheckToSendFiveStartsActivityToServer();
            // The IAP check and auto-login preference run only when the channel name matches that
            // string and the app is running on Android.
            if (string.Equals(HKSingletonMonoBehaviour<HKSDKUtils>.GetInstance().ChannelName,
                                  HKSingletonMonoBehaviour<HKSDKUtils>.GetInstance().EyougameChannelStr)
                    && Application.platform == RuntimePlatform.Android)
            {
                HKSingletonMonoBehaviour<HKPayHelper>.GetInstance().CheckIAPToSendServer();
                PlayerPrefs.SetInt(HKSDKUtils.galrinexAutoLoginKey,1);
            }
            
            // Priority on first entry: a pending story task first, then a forced guide, then the
            // sign-in flow.
            if (HKSingletonMonoBehaviour<HKTaskManager>.GetInstance().HaveNoCommitTask_Story())   //进入游戏，打开对话界面
            {
                HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenCityMainUI(1.5f);
            }
            else if (HKSingletonMonoBehaviour<HKTaskNoviceDataManager>.GetInstance().HaveConstraintGuide())
            {
                HKEventSystem.getInstance().broadcastEvent(1089, true);
                HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenCityMainUI(1.5f, null);
                HKSingletonMonoBehaviour<HKActivityDataManager>.GetInstance().recommendWinInit = true;
            }
            else
            {
                if (!HKSingletonMonoBehaviour<HKSignInDataManager>.GetInstance().GetCurrDayState())
                {
                    // The first time the day's state check fails, the main UI opens and firstBuild
                    // is cleared. Later passes through here show the sign-in window instead.
                    if (HKSingletonMonoBehaviour<HKSignInDataManager>.GetInstance().firstBuild)
                    {
                        HKSingletonMonoBehaviour<HKSignInDataManager>.GetInstance().firstBuild = false;
                        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenCityMainUI(1.5f, null);
                    }
                    else
                    {
                        //主页->菜单、菜单->个人信息、主页->菜单->任务追中->GS返回签到窗口的时候会清除ReopenWindwos
                        //1.GS窗口触发后，会执行SetActive(false), 背后窗口的MonoBehaviour会调用OnDisable
                        //而SignInWindow的OnDisable中会打开主城窗口和主窗口（需求会需要这样做）
                        //由于菜单窗口开启之后一定会调用InitView（内部会打开战斗遇敌提示框)所以在OnDisable不打开具体原因看SignInWindow类的OnDisable
                        HKSingletonMonoBehaviour<HKSignInDataManager>.GetInstance().WillShowLayer = true;
                        //2.向GS打开签到，以及添加ReopenWindow时会将菜单窗口隐藏
                        //解决方案是将签到窗口的打开时机安装在菜单窗口OpenWindow后面
                        HKSingletonMonoBehaviour<HKToolsUtil>.GetInstance().DelayExecute(0.3f, () =>
                        {
                            // Runs 0.3 seconds later. It closes every window, opens SignInWindow,
                            // and registers the five windows below as the reopen list for
                            // SignInWindow.
                            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().closeAllWindow();
                            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.SignInWindow, false);
                            List<HKUIDefine.WindowType> reopenWindows = new List<HKUIDefine.WindowType>();
                            reopenWindows.Add(HKUIDefine.WindowType.MainCity);
                            reopenWindows.Add(HKUIDefine.WindowType.MenuWindow);
                            reopenWindows.Add(HKUIDefine.WindowType.MainHeroInfo);
                            reopenWindows.Add(HKUIDefine.WindowType.JoyPanel);
                            reopenWindows.Add(HKUIDefine.WindowType.TaskProgressWindow);
                            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().AddReopenWindow(HKUIDefine.WindowType.SignInWindow, reopenWindows, false);
                        });
                    }
                }
                else
                {
                    HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenCityMainUI(1.5f, null);
                    HKSingletonMonoBehaviour<HKActivityDataManager>.GetInstance().ShowRecommendWin(HKUIDefine.WindowType.None);
                }
            }
        }
        else if (HKApplicationDefine.UpgradeLevelInBattle)
        {
            HKEventSystem.getInstance().broadcastEvent(1059, null);
        }
        else if (HKSingletonMonoBehaviour<HKTaskManager>.GetInstance().HaveNoCommitTask_Story())   //进入游戏，打开对话界面
        {
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenCityMainUI(1.5f, null);
        }
        else if (HKSingletonMonoBehaviour<HKTaskNoviceDataManager>.GetInstance().HaveConstraintGuide() && !HKSingletonMonoBehaviour<HKUIManager>.GetInstance().HasOpenModelWindow())
        {
            HKEventSystem.getInstance().broadcastEvent(1089, true);
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenCityMainUI(1.5f, null);
        }
        else
        {
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenCityMainUI(1.5f, null);
            // Copied into a local so the delayed callback still sees the id after the field is
            // reset to -1 below.
            int lastInstanceId = HKSingletonMonoBehaviour<HKBranchInstanceManager>.GetInstance().lastInstanceId;
            // After 0.5 seconds, the window jump happens only when the branch instance window
            // exists and the captured id is not -1.
            HKSingletonMonoBehaviour<HKToolsUtil>.GetInstance().DelayExecute(0.5f, () =>
            {
                HKSingletonMonoBehaviour<HKInstanceToCityManager>.GetInstance().InstanceToCityOpenWin();
                HKBranchInstanceWindow branchInstanceWindow = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKBranchInstanceWindow>(HKUIDefine.WindowType.BranchInstanceWindow, false);
                if (branchInstanceWindow != null && lastInstanceId != -1)
                {
                    branchInstanceWindow.JumpPageByInstanceId(lastInstanceId);
                }
            });
        }
        // lastInstanceId is reset here, synchronously. The delayed branch callback above uses the
        // value captured before this reset.
        HKSingletonMonoBehaviour<HKBranchInstanceManager>.GetInstance().lastInstanceId = -1;
        //主城也禁止自己和自己伙伴的碰撞，解决主角头上老是会飘出自己的名字的原因
        Physics.IgnoreLayerCollision(LayerMask.NameToLayer("HKHeroLayer"), LayerMask.NameToLayer("HKHeroLayer"), true);
        Physics.IgnoreLayerCollision(LayerMask.NameToLayer("HKHeroLayer"), LayerMask.NameToLayer("HKMercenLayer"), true);
        Physics.IgnoreLayerCollision(LayerMask.NameToLayer("HKMercenLayer"), LayerMask.NameToLayer("HKMercenLayer"), true);

        // Restores normal game speed for the city, whatever time scale was set before entry.
        Time.timeScale = 1f;
        // The caller's callback runs after the core setup but before the effects, hero UI and
        // download steps that follow.
        if (null != _loadEndEvent)
        {
            _loadEndEvent();
        }

        HKToolsUtil.IgnoreHeroAndMosterLayer(false);

        HKToolsUtil.GaeaStageEvent("Loading-MainCity-End");
        // refersh cityscene fx
        HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.RefershEquipmentFX(null);
		HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.DictionArrowSwitch(false);
		
		// add bath holylight fx
		if(null == bathHolyLightFX)
		{
			// The object is deactivated first, then a collider prefab is loaded and parented at
			// its origin. Its final active state is set further down from the activity flag.
			bathHolyLightFX = GameObject.Find("FX_Evn_Shenguang");
			if(null != bathHolyLightFX)
			{
				bathHolyLightFX.SetActive(false);
				GameObject fx = HKResLoad.GetInstance().Load("BathHolyLightCollider",true,AssetBundleType.Prefab,"HKOther",false) as GameObject;
                if (null != fx && null != bathHolyLightFX)
                {
                    fx.transform.parent = bathHolyLightFX.transform;
                    fx.transform.localPosition = Vector3.zero;
                }
			}
		}

        // Initializes the hero UI after the hero has been placed and refreshed above.
        HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.ui.Init(HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero);
        if (AssetServerConfig.isOpenNineDownload)
        {
            // The scene download check runs only when that feature is enabled, the hero is level 9
            // or higher (cast to int), and the scene download is not yet reported as done.
            if((int)HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.level >= 9 && !HKSingletonMonoBehaviour<HKResCheckManager>.GetInstance().IsSceneDownloadSuck())
                HKSingletonMonoBehaviour<HKResCheckManager>.GetInstance().SceneAssetBundleDownloadValidate();
        }
        
		if(null != bathHolyLightFX)
		{
			bathHolyLightFX.SetActive(HKApplicationEvent.bathHolyLightActivity);
		}

        // Only tagged effects under the hero that carry HKSelfDestroy are despawned. Other tagged
        // effects are left in place.
        List<GameObject> fxObjs = Tags.FindChildrenWithTag(HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.gameObject, HKTags.TAG_FX_NORMAL_BIND);
        for (int i = 0; i < fxObjs.Count; i++)
        {
            GameObject fx = fxObjs[i];
            if (null != fx)
            {
                HKSelfDestroy selfDestroy = fx.GetComponent<HKSelfDestroy>();
                if (null != selfDestroy)
                {
                    HKSingletonMonoBehaviour<HKEffectManager>.GetInstance().SafeDespawnEffect(fx);
                }
            }
        }

        // Called on both entry and exit so mount state follows the current scene.
        HKSingletonMonoBehaviour<HKMountDataManager>.GetInstance().UpdateMountStateByScene();

        HKSingletonMonoBehaviour<HKAttackMessageSendManager>.GetInstance().StopSendAttackMessage();
        HKRequestManager.getInstance().GetShopList(1, 1, 0);
        // Resource downloading on threads starts only after everything above is done.
        HKSingletonMonoBehaviour<TheadDownload>.GetInstance().Init();//开始多线程资源下载
    }

    /// <summary>
    /// Spawns one NPC per table entry from the main city list and registers each one in
    /// HKSpriteManager.NPCs under its integer key as a string.
    /// </summary>
    public void LoadNpc()
    {
        Dictionary<int, Table_NpcModel> npcs = HKSingletonMonoBehaviour<HKNpcDataManager>.GetInstance().GetAllMainCityNpcs();
        // A null or empty list returns without spawning anything.
        if (null == npcs || npcs.Count <= 0)
        {
            return;
        }

        foreach(KeyValuePair<int, Table_NpcModel> m in npcs)
        {
            // Entries with no model data or an empty avatar name are skipped silently. Models that
            // fail to load are logged with their key and skipped.
            if (null == m.Value)
            {
                continue;
            }
            if (string.IsNullOrEmpty(m.Value.avatar))
            {
                continue;
            }

            GameObject npc = HKSingletonMonoBehaviour<HKLoadSpriteManager>.GetInstance().LoadSpriteByName(m.Value.avatar, SpriteLoadType.NPC);
            if (npc == null)
            {
                HKDebug.LogOrange("找不到NPC模型 = " + m.Key);
                continue;
            }
            // Transform values come straight from the table row and are set as local values.
            npc.transform.localPosition = m.Value.local_postion;
            npc.transform.localEulerAngles = m.Value.local_rotation;
            npc.transform.localScale = m.Value.local_scale;

            HKNpcL hknpc = npc.AddComponent<HKNpcL>();
            // This check only logs the new and existing names. It does not skip the Add below, and
            // Dictionary.Add throws on a key that is already present.
            if (HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().NPCs.ContainsKey(m.Key.ToString()))
            {
                HKDebug.Log("要加的id:" + m.Key + " ,value:" + m.Value.m_name_i18n);
                HKDebug.Log("存在的value:" + HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().NPCs[m.Key.ToString()].Data.m_name_i18n);
            }
            HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().NPCs.Add(m.Key.ToString(), hknpc);
            // The NPC id is passed as a string by appending string.Empty to the key.
            hknpc.Init(m.Value, m.Key + string.Empty);
            hknpc.RemoveBoxCollider();
            if (null != hknpc)
            {
                hknpc.SetSpriteRootMotion(false);
            }
            
            // The rows with ids 29, 30, 31, 32 and 34 are given a fixed starting action. All other
            // NPCs keep whatever Init set up.
            if (m.Value.id == 29)
            {
                npc.GetComponent<HKNpcL>().ActionPlayAction.PlayActionByName("STATE_MOUNT_IDLE.mount_idle_04");
            }
            else if (m.Value.id == 30)
            {
                npc.GetComponent<HKNpcL>().ActionPlayAction.PlayActionByName("STATE_MOUNT_IDLE.mount_idle_07");
            }
            else if (m.Value.id == 31)
            {
                npc.GetComponent<HKNpcL>().ActionPlayAction.PlayActionByName("STATE_MOUNT_IDLE.mount_idle_05");
            }
            else if (m.Value.id == 32)
            {
                npc.GetComponent<HKNpcL>().ActionPlayAction.PlayActionByName("STATE_IDLE.idle");
            }
            else if (m.Value.id == 34)
            {
                npc.GetComponent<HKNpcL>().ActionPlayAction.PlayActionByName("STATE_IDLE.idle");
            }
        }
    }

    /// <summary>
    /// Undoes per-visit city state. The base call and the NPC clearing happen on every exit, and
    /// the remaining steps are skipped when heading to login.
    /// </summary>
    public override void ExitScene()
    {
        base.ExitScene();
        HKDebug.Log("退出主城....." + "准备进入" + HKSingletonMonoBehaviour<HKLoadSceneManager>.GetInstance().nextSceneName);
        // Cleared before the login check so that LoadNpc starts from an empty registry on the next
        // entry.
        HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().NPCs.Clear();

        //进入登陆界面时，不进行地图坐标的存储
        if ("HKScene_Login".Equals(HKSingletonMonoBehaviour<HKLoadSceneManager>.GetInstance().nextSceneName))
        {
            return;
        }

        //更新进入主城场景时，进入副本的坐标
        HKHeroL.ChangeEnterInstancePos(HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.HKTransform.position);
        HKDebug.Log("主角在主城中的位置 : " + HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.HKTransform.position);
        // Removes the component that EnterScene added for this visit.
        HKHeroMianCityPointToServer hkpoint = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.gameObject.GetComponent<HKHeroMianCityPointToServer>();
        if (hkpoint != null)
        {
            GameObject.Destroy(hkpoint);
        }
        // Turns the arrow back on, since EnterScene turned it off for the city.
        HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.DictionArrowSwitch(true);
        HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.ClearMainCityPlayer();
        HKSingletonMonoBehaviour<HKMountDataManager>.GetInstance().UpdateMountStateByScene();
    }
}
