/*
 * Scene state for the rift. Entry resets the timeout flag and clears crystalDic before base entry,
 * then closes the rift window, hides the city root and opens the rift scene window. The static
 * members outlive the scene object, so AddCrystal and SetHeroPosition can be called from
 * elsewhere. Clearing on entry stops crystals from a previous visit from staying in the map.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 时空裂隙场景: 水晶(怪物)和主角出生点
/// </summary>
public class HKScene_Rift : HKSceneStateBaseModel
{
    //水晶id -> 水晶怪物
    public static Dictionary<int, HKSpriteMonsterL> crystalDic = new Dictionary<int, HKSpriteMonsterL>();
    //场景时间已到
    public static bool isLordSceneTimeOut;
    //主角出生点
    public static Vector3 heroBornPos;

    public override void EnterScene(string _sceneName = null, Action _loadEndEvent = null)
    {
        isLordSceneTimeOut = false;
        crystalDic.Clear();
        base.EnterScene(_sceneName, _loadEndEvent);
        //离开主城: 主城界面收起, 场景界面: 申请列表, 收益, 强化魔印
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.RiftWindow, true);
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseRoot(HKUIDefine.RootType.CityUI);
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.RiftSceneWin, false);
    }

    public override void ExitScene()
    {
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.RiftSceneWin, true);
        base.ExitScene();
    }

    /// <summary>
    /// 加载完成后把主角放到出生点
    /// </summary>
    public static void SetHeroPosition()
    {
        // heroBornPos must be set before this call; otherwise it holds its default, the origin.
        HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().HeroEnterMap(heroBornPos);
    }

    /// <summary>
    /// 按服务器数据刷出一个水晶
    /// </summary>
    public static void AddCrystal(RiftAddCrystalModel _model)
    {
        Vector3 pos = new Vector3(_model.x, _model.y, _model.z);
        HKSpriteMonsterL monster = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().AddMonsterEnterMap(_model.monsterId, pos, Vector3.zero);
        // A failed spawn logs the monster id and leaves crystalDic unchanged.
        if (monster == null)
        {
            HKDebug.Error("时空裂隙水晶创建失败:" + _model.monsterId);
            return;
        }
        monster.Data.hp = _model.currHP;
        // Assignment through the indexer, so a repeated crystal id replaces the earlier entry
        // instead of throwing.
        crystalDic[_model.id] = monster;
    }
}
