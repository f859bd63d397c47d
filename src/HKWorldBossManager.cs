/*
 * Keeps the client-side world boss state and drives the world boss scene around it. ReqNewInfo
 * sends a request through HKRequestManager and queues an optional callback. SetNewInfo swaps in
 * the new data, keeps the locally held SelfJiFen, refreshes the world boss window and runs that
 * callback. ReqEnterMap asks to enter, and EnterMapCallBack stores the born position and loads
 * HKScene_WorldBoss02. Inside, SetFocusMonster stages the intro as timed steps through
 * HKToolsUtil.DelayExecute, finds the boss with GetBoss and ends with SetWorldBossCamera. Revives,
 * pool use, mercenary spawning and the settlement countdown are handled by their own methods.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
using System;
using System.Globalization;

public class HKWorldBossManager : HKSingletonMonoBehaviour<HKWorldBossManager>
{
    /// <summary>
    /// Gates only Log; Error always prints.
    /// </summary>
    public static bool isDebug = true;
    /// <summary>
    /// Starts as an empty instance rather than null, so reads made before the first SetNewInfo see
    /// default values; SetNewInfo replaces the whole object.
    /// </summary>
    private HKWorldBossDefine.HKWorldBossData data = new HKWorldBossDefine.HKWorldBossData();
    /// <summary>
    /// Stays null until GradeInfoBack stores the settlement info.
    /// </summary>
    private HKWorldBossDefine.HKGradeInfo gradeData = null;
    public List<int> MuBiaoYiLingQuList = new List<int>();
    public int RebornNeedDamon
    {
        get { return data.NextRebornDamon; }
    }

    public HKWorldBossDefine.HKWorldBossData Data { get { return data; } }

    public HKWorldBossDefine.HKGradeInfo Gradedata { get { return gradeData; } }

    //是否初始化过了
    public bool IsInit { get { return (data != null); } }

    /// <summary>
    /// True only while data exists and EnterTimes is above zero, so an EnterTimes of 0 gives false.
    /// </summary>
    public bool HasBlueTips
    {
        get
        {
            return data != null && data.EnterTimes > 0;
        }
    }

    //请求新数据
    public void ReqNewInfo(Action _action=null)
    {
        // The callback is stored, not run. SetNewInfo runs it once, and only if the world boss
        // window is open and active when the reply arrives. A second call before the reply
        // replaces the earlier callback, and calling with no argument clears it.
        Log("申请数据");
        HKRequestManager.getInstance().reqWorldBossData();
        EnterTeamAction = _action;
    }

    //参考HKGodOfWarScene.onPlayerDead (int _roleID)
    //处理玩家复活
    public void PlayerReborn(int _roleID)
    {
        // Role ids arrive as ints but sprite ids are strings, so the id is compared as text to
        // pick the hero path or the other-players path.
        if (_roleID.ToString() == HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.LocalId)
        {
            Log("英雄复活");
            // Swaps the revive window for the combat UI windows before the hero is revived.
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.RebornWindow,true);
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.FightButton);
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.MainHeroInfo);
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.JoyPanel);
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.BianShenControlWindow);

            HKHeroL hero = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero;
            hero.SpriteRevive();
            // Revival restores full hp by copying hp_max.
            hero.Data.hp = hero.Data.hp_max;

            // Banlock is added now and removed 3 seconds later by a delayed closure that captures
            // this hero.
            hero.AddDisableAction(HKSpriteStateDisableActionDefine.Banlock);
            HKSingletonMonoBehaviour<HKToolsUtil>.GetInstance().DelayExecute(3, () =>
            {
                hero.RemoveDisableAction(HKSpriteStateDisableActionDefine.Banlock);
            });
        }
        else
        {
            // An unknown id logs an error and returns; a dictionary entry that holds null is
            // skipped without a message.
            if (!HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().otherPlayers.ContainsKey(_roleID.ToString()))
            {
                HKDebug.Error("没有找到需要复活的角色,ID:" + _roleID);
                return;
            }
            HKPlayerL player = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().otherPlayers[_roleID.ToString()];
            if( player != null )
            {
                Log(player.Data.m_name_i18n + "复活");
                player.SpriteRevive();
                player.Data.hp = player.Data.hp_max;
            }
        }

    }

    public void EnterSceneCamera()
    {
        HKUIBlackWindow.SetBlackWindow(1.5f, true);
    }

    public void SetWorldBossCamera()
    {
        // Camera values are applied only in a world boss scene; anywhere else the call does
        // nothing.
        if (HKApplicationEvent.IsInWorldBossScene())
        {
            HKSmoothFollow follow = HKSingletonMonoBehaviour<HKCameraManager>.GetInstance().GetSmoothFollow();
            follow.distance = 25.97f;
            follow.height = 15.26f;
            follow.heightDamping = 15.0f;
            follow.rotationDamping = 15.0f;
            follow.myRotation = 230f;

            HKSingletonMonoBehaviour<HKCameraManager>.GetInstance().GetMainCamera().fieldOfView = 30.0f;
        }
    }

    /// <summary>
    /// One-shot callback set by ReqNewInfo and cleared by SetNewInfo after it runs.
    /// </summary>
    private Action EnterTeamAction;
    //这个是为了在选择难度时，显示怪物信息
    public void SetFocusMonster()
    {
        Log("世界BOSS特写");

        // Boss 7004 takes a short path: the dialog closes, the team info opens and the boss turns
        // toward the hero. After 1.5 seconds the JoyPanel opens and the camera is set. The method
        // then returns before the focus sequence below.
        if (HKApplicationEvent.IsInWorldBossScene() && HKSingletonMonoBehaviour<HKWorldBossManager>.GetInstance().Data.TodayBossId == 7004)
        {
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.PlotDialogWindow, true);
            //凶兽传说，只有一个上方的信息栏，不需要下方信息栏
            HKSingletonMonoBehaviour<HKGuildBossManager>.GetInstance().OpenTeamHeroInfoWin();

            HKSpriteL spriteBoss = GetBoss();
            spriteBoss.Behavior.Rotate(HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.HKTransform, 0.1f);


            HKSingletonMonoBehaviour<HKToolsUtil>.GetInstance().DelayExecute(1.5f, () => {
                //直接让玩家进入游戏
                HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.JoyPanel);
                SetWorldBossCamera();
            });

            return;


        }


        // Other bosses follow a timeline. At 0.5s FocusMonster runs, and its dialog title appears
        // at 1.5s (0.5 + its own 1s delay). At 7s the dialog closes and the game UI, ranking
        // window and world boss camera are restored.
        HKSingletonMonoBehaviour<HKToolsUtil>.GetInstance().DelayExecute(0.5f, () =>
        {
            FocusMonster();
        });

        HKSingletonMonoBehaviour<HKToolsUtil>.GetInstance().DelayExecute(7f, () => {
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.PlotDialogWindow, true);
            HKSingletonMonoBehaviour<HKGuildBossManager>.GetInstance().OpenTeamHeroInfoWin();
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.JoyPanel);
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.SceneRankingWindow);
            // The window may not be available, so SetPingjia(0) is called only when a window
            // instance is returned.
            HKUISceneRankingWindow tmp = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKUISceneRankingWindow>(HKUIDefine.WindowType.SceneRankingWindow, true);
            if(tmp != null)
            {
                tmp.SetPingjia(0);
            }
            SetWorldBossCamera();
        });
    }

    /// <summary>
    /// Finds the boss differently per scene. In HKScene_WorldBoss02 it looks up the sprite whose
    /// local id is TodayBossId as text. In HKScene_WorldBoss01 it takes the first monster flagged
    /// isWorldMonster, in the dictionary's enumeration order. In any other scene, or when nothing
    /// matches, it logs an error and returns null.
    /// </summary>
    private HKSpriteL GetBoss()
    {
        HKSpriteL spriteBoss = null;

        //根据场景的不同，查找BOSS的方式不一样
        if (HKToolsUtil.GetCurrentSceneNameByRuntime() == "HKScene_WorldBoss02")
        {
            spriteBoss = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().FindSpriteByLocalId(data.TodayBossId.ToString());
        }
        else if (HKToolsUtil.GetCurrentSceneNameByRuntime() == "HKScene_WorldBoss01")
        {
            foreach (KeyValuePair<string, HKSpriteMonsterL> item in HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().monsters)
            {
                if (item.Value.isWorldMonster)
                {
                    spriteBoss = item.Value;
                    break;
                }
            }
        }

        if (spriteBoss == null)
        {
            Debug.LogError("没有找到世界BOSS:" + data.TodayBossId);
            return null;
        }

        return spriteBoss;

    }

    private void FocusMonster()
    {
        HKSpriteL spriteBoss = GetBoss();

        spriteBoss.Behavior.Rotate(HKSingletonMonoBehaviour<HKCameraManager>.GetInstance().GetMainCameraGameObject().transform, 0.1f);
        // Points the camera at the boss after the boss is turned to face the main camera.
        HKSingletonMonoBehaviour<HKCameraManager>.GetInstance().FoCus(spriteBoss.HKTransform, new Vector3(11.0f, 8, 0), new Vector3(0, 2, 0), 5, 1f, 1f);

        //播放对话------------
        GameObject go = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.PlotDialogWindow);
        HKPlotDialogWindow plot = go.GetComponent<HKPlotDialogWindow>();
        HKUIFocusWindow.TitleType selected = HKUIFocusWindow.TitleType.Boss;
        // The dialog title is set one second later, through the plot component captured when the
        // window opened.
        HKSingletonMonoBehaviour<HKToolsUtil>.GetInstance().DelayExecute(1, () =>
        {
            plot.SetFoCus(selected, spriteBoss.Data.m_name_i18n);
        });
    }


    public void SetNewInfo(HKWorldBossDefine.HKWorldBossData _data)
    {
        Log("返回数据");
        // SelfJiFen is carried over from the old data and overwrites the incoming value, because
        // ShutSelfJiFen keeps it up to date separately. For example, an old value of 120 survives
        // a reply that carries 0.
        if( data != null )
        {
            _data.SelfJiFen = data.SelfJiFen;
        }

        data = _data;
        //如果已经建立了UI，发数据回来时，需要UI更新
        GameObject go = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow(HKUIDefine.WindowType.WorldBossWindow,false);
        if (go != null && go.activeSelf)
        {
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().UpdateWindow(HKUIDefine.WindowType.WorldBossWindow);
            if(EnterTeamAction != null)
            {
                EnterTeamAction();
                EnterTeamAction = null;
            }
        }
    }

    public void ShutJiFenJiangLi(List<int> _list)
    {
    }

    //返回自身积分
    public void ShutSelfJiFen(HKWorldBossDefine.HKWorldBossData _data)
    {
        // Copies only SelfJiFen into the current data and leaves every other field as it is.
        data.SelfJiFen = _data.SelfJiFen;
    }

    //请求进入副本
    public void ReqEnterMap()
    {
        Log("申请进入副本");
        HKRequestManager.getInstance().reqApplayEnterWorldBossScene();
    }

    public void EnterMapCallBack(Vector3 _bornPos)
    {
        // The born position is stored in data and in HKScene_WorldBoss01.EnterPos before the scene
        // load starts.
        data.BornPos = _bornPos;
        Log("进入副本,出生坐标：" + _bornPos);
        HKScene_WorldBoss01.EnterPos = _bornPos;
        HKSingletonMonoBehaviour<HKLoadSceneManager>.GetInstance().LoadSceneByLoadingScene("HKScene_WorldBoss02");
    }

    public void GradeInfoBack(HKWorldBossDefine.HKGradeInfo _info)
    {
        Log("得到了来自服务器的结算信息");
        gradeData = _info;
        foreach(HKWorldBossDefine.HKGradeItem item in _info.GradeItems)
        {
            // DamRadio is formatted as a percent in invariant culture, so 0.256 prints as "25.60
            // %".
            Log("玩家名字：" + item.Name + ". 伤害比例:" + item.DamRadio.ToString("P", System.Globalization.CultureInfo.InvariantCulture) + ".物品数量：" + item.Items.Count);
        }

        // Schedules five callbacks at 5, 4, 3, 2 and 1 seconds. temp copies i so each closure
        // keeps its own value. The callbacks at 1s to 4s post "4secs left" down to "1secs left",
        // and the one at 5s opens and fills the grade window.
        for(int i = 5;i>0;i--)
        {
            int temp = i;
            HKSingletonMonoBehaviour<HKToolsUtil>.GetInstance().DelayExecute(i, () =>
            {
                if( temp != 5 )
                {
                    HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg(string.Format("{0}secs left to settle",5-temp), false);
                }
                else {
                    //因为这里可能没有加载场景结算UI，所以先打开再设置数据吧
                    HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.TimeSpaceGradeWindow);
                    HKSingletonMonoBehaviour<HKUIManager>.GetInstance().UpdateWindow(HKUIDefine.WindowType.TimeSpaceGradeWindow);
                }
            });
        }
        
    }


    //得到当前世界BOSS的配置文件数据
    public HKMonsterData GetCurrentBossData()
    {
        // Without data there is no boss id, so null is returned after logging.
        if(data == null)
        {
            Error("没有初始化怎么会得到当前数据？");
            return null;
        }
        HKMonsterData monsterData = HKSingletonMonoBehaviour<HKSpriteBaseModelManager>.GetInstance().GetMonsterDataById(data.TodayBossId);
        if(monsterData == null)
        {
            Log("没有找到怪物：" + data.TodayBossId + "数据");
        }
        return monsterData;
    }
    //告诉服务器，我吃池子了
    public void EatHotPoolToServer(int _id,bool _isHp)
    {
        Log("我吃了魂池：" + _id + "已经告诉服务器了");
        // Only notifies the server. The pool's effect on a player is applied in
        // EatHotPoolToPlayer.
        HKRequestManager.getInstance().EatHpMpPool(_id,_isHp);
    }

    //让玩家去吃池子,池子里有他的ID，在计算位置
    public void EatHotPoolToPlayer(int _id,int _playerId)
    {
        // Uses the first trap registered under this id. It must be a Trap_Com_HPGPAdd and the
        // player must be found; any failed check logs an error and returns. Otherwise the player's
        // sprite is passed to the pool's Dead.
        List<HKTrapBase> list = HKGuanQiaPlay.GetTrap(_id);
        if (list.Count == 0)
        {
            Error("没有找到池子：" + _id);
            return;
        }
        HKTrapBase temp = list[0];
        Trap_Com_HPGPAdd com = temp as Trap_Com_HPGPAdd;
        if (com == null)
        {
            Error("机关:" + _id + "不是池子啊");
            return;
        }
        HKSpriteL sprite = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().FindPlayrById(_playerId.ToString());
        if (sprite == null)
        {
            Error("找不到玩家：" + _playerId);
            return;
        }
        Log("玩家:" + sprite.Data.m_name_i18n + "吃了池子" + _id);
        com.Dead(sprite);
    }

    public HKMercenL AddMyMercenL()
    {
        // Returns null without spawning when GetFightMercenL finds no mercenary.
        HKMercenBaseData data = GetFightMercenL();
        if (data!=null)
        {
            List<Vector3> posList = HKFindTools.GetPosInRange(HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.HKTransform.position, 3, 2);
            // Takes the first candidate position near the hero and lifts it 0.1 on y.
            Vector3 pos = posList[0];
            pos.y = pos.y + 0.1f;

            HKMercenL mercenL = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().AddMercenEnterMap(HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero, data,
                pos, Vector3.zero, data);
            mercenL.MoveEffect();
            // LocalId is set to the server id so id-based lookups match it. The server is told of
            // the spawn only after the AI behavior has entered.
            mercenL.LocalId = mercenL.serverID.ToString();
            mercenL.Behavior = new HKAi_Behavior(mercenL);
            mercenL.Behavior.Enter();
            HKRequestManager.getInstance().reqMercenLBornInInstance(mercenL.serverID);

            if (HKDevSystemConfig.MercenSwitch)
            {
                HKSingletonMonoBehaviour<HKUIManager>.GetInstance().UpdateWindow(HKUIDefine.WindowType.MercenSwitchWindow);

            }
            return mercenL;
        }
        return null;
    }

    /// <summary>
    /// Needs a hero. Among m_indexDic entries whose value resolves to base data, it picks the one
    /// with the smallest key below 100. For example, {2:501, 0:502} where 502 does not resolve
    /// gives 501. Keys of 100 or more never win, and no match returns null.
    /// </summary>
    public HKMercenBaseData GetFightMercenL()
    {
        if (HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero == null)
        {
            return null;
        }
        HKMercenBaseData mercenBaseDataFight = null;
        if (HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().m_indexDic.Count> 0)
        {
            int min = 100;
            int minTemp = -1;
            foreach (var pair in HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().m_indexDic)
            {
                HKMercenBaseData tempData = HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().GetMercenBaseDataById(pair.Value);
                if (tempData == null)
                {
                    continue;
                }
                if (pair.Key < min)
                {
                    min = pair.Key;
                    minTemp = pair.Value;
                }

            }
            if (minTemp != -1)
            {
                mercenBaseDataFight = HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().GetMercenBaseDataById(minTemp);
            }
        }
        else
        {
            HKDebug.Log("角色没有佣兵出战", "g");
        }

        return mercenBaseDataFight;
    }

    /// <summary>
    /// Same as GetCurrentBossData, but uses NextdayBossId.
    /// </summary>
    public HKMonsterData GetNextBossData()
    {
        if (data == null)
        {
            HKDebug.Error("没有初始化怎么会得到当前数据？");
            return null;
        }
        HKMonsterData monsterData = HKSingletonMonoBehaviour<HKSpriteBaseModelManager>.GetInstance().GetMonsterDataById(data.NextdayBossId);
        if (monsterData == null)
        {
            Log("没有找到怪物：" + data.NextdayBossId + "数据");
        }
        return monsterData;
    }



    /// <summary>
    /// Both helpers tag output with the world boss channel name; only Log is switched off by
    /// isDebug.
    /// </summary>
    public static void Log(string str)
    {
        if (!isDebug) return;
        HKDebug.Log(str, "g", "世界BOSS");
    }

    public static void Error(string str)
    {
        HKDebug.Error(str, "世界BOSS");
    }
}
