/*
 * World boss scene state. Entry closes the world boss window and the city root, places the hero at
 * EnterPos, and runs base entry. It then resets the stage data, starts the boss camera, opens the
 * mercenary switch window and adds the player's mercenary.
 */
using System;
using UnityEngine;

/// <summary>
/// 世界Boss场景: 主角在服务器给的出生点入场
/// </summary>
public class HKScene_WorldBoss01 : HKSceneStateBaseModel
{
    //出生坐标, 进入前由 HKWorldBossManager 设置
    public static Vector3 EnterPos;

    public override void EnterScene(string _sceneName = null, Action _loadEndEvent = null)
    {
        //离开主城: 主城界面和世界BOSS界面收起
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.WorldBossWindow, true);
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseRoot(HKUIDefine.RootType.CityUI);
        // EnterPos must be set before entry, because the hero is placed before the base marks the
        // scene as entered.
        HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().HeroEnterMap(EnterPos);
        base.EnterScene(_sceneName, _loadEndEvent);
        //关卡数据(切换佣兵读它), 入场黑屏, 出战佣兵入场; BOSS特写在BOSS入场时(HKSpriteManager.AddMonsterEnterMap)
        HKGuanQiaPlay.Instance.data = new HKGuanQiaPlay.GuanQiaData();
        HKWorldBossManager worldBoss = HKSingletonMonoBehaviour<HKWorldBossManager>.GetInstance();
        worldBoss.EnterSceneCamera();
        //战斗中切换佣兵(HKWorldBossManager 佣兵入场时刷新它)
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.MercenSwitchWindow);
        HKMercenL mercenL = worldBoss.AddMyMercenL();
        // When no mercenary is added, currentMercenId is left as the newly created data holds it.
        if (mercenL != null)
        {
            HKGuanQiaPlay.Instance.data.currentMercenId = mercenL.serverID;
        }
    }
}
