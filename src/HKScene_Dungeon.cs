/*
 * On entry, hides the city UI root and opens the common UI root and the dungeon window. On exit,
 * closes that window before the base clears the scene state.
 */
using System;

/// <summary>
/// 暗影地牢场景: 进入时收起主城界面, 打开地下城窗口, 离开时关闭
/// </summary>
public class HKScene_Dungeon : HKSceneStateBaseModel
{
    public override void EnterScene(string _sceneName = null, Action _loadEndEvent = null)
    {
        // The base runs first, so current and isEntered are set before any UI opens.
        base.EnterScene(_sceneName, _loadEndEvent);
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseRoot(HKUIDefine.RootType.CityUI);
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenRoot(HKUIDefine.RootType.CommonUI, true);
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.DungeonWindow, false);
    }

    public override void ExitScene()
    {
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.DungeonWindow, true);
        base.ExitScene();
    }
}
