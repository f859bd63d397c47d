/*
 * Scene state that builds the board for one room: a QueRomitTraps object under the scene with
 * TrapCount children named Trap0 upward, so child i is cell i. It then initialises
 * QueRomitManager, switches its camera with false, and opens the common root and the room window.
 * Exit closes the room and reward windows and switches the camera back with true.
 */
using System;
using UnityEngine;

/// <summary>
/// 梅罗密室场景: 摆出一个房间的棋盘格子("QueRomitTraps" 下第 i 个为第 i 格), 打开密室信息窗口; 离开时关掉信息窗口和奖励弹窗
/// </summary>
public class HKScene_QueRomit : HKSceneStateBaseModel
{
    //一个房间的格子数, 最后一格是终点(进下一房间时高亮 Traps[7])
    public const int TrapCount = 8;

    public override void EnterScene(string _sceneName = null, Action _loadEndEvent = null)
    {
        base.EnterScene(_sceneName, _loadEndEvent);
        GameObject root = new GameObject("QueRomitTraps");
        // SetParent with false keeps the local values, so each new object sits at its parent's
        // origin.
        root.transform.SetParent(transform, false);
        for (int i = 0; i < TrapCount; i++)
        {
            new GameObject("Trap" + i).transform.SetParent(root.transform, false);
        }
        QueRomitManager manager = HKSingletonMonoBehaviour<QueRomitManager>.GetInstance();
        manager.Init();
        manager.ChangeCamera(false);
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenRoot(HKUIDefine.RootType.CommonUI, true);
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.QueRomitWindow, false);
    }

    public override void ExitScene()
    {
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.QueRomitWindow, true);
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.GetItemWindow, true);
        HKSingletonMonoBehaviour<QueRomitManager>.GetInstance().ChangeCamera(true);
        base.ExitScene();
    }
}
