/*
 * Keeps one live scene-state component: the old one is exited and destroyed and its loaded sprites
 * cleared, scene-bound windows are closed, then a new GameObject gets the scene-state type
 * resolved from the scene name by reflection.
 */
using System;
using UnityEngine;

/// <summary>
/// 切换场景: 退出并移除当前场景状态(ExitScene), 再进入与场景同名的 HKSceneStateBaseModel 子类(EnterScene)
/// </summary>
public class HKLoadSceneManager : HKSingletonMonoBehaviour<HKLoadSceneManager>
{
    public string nextSceneName;
    public string currSceneName = "HKScene_Login";
    private HKSceneStateBaseModel currScene;

    public void LoadSceneByLoadingScene(string _sceneName, Action _loadEndEvent = null)
    {
        nextSceneName = _sceneName;
        if (currScene != null)
        {
            currScene.ExitScene();
            Destroy(currScene.gameObject);
            currScene = null;
            HKSingletonMonoBehaviour<HKLoadSpriteManager>.GetInstance().ClearScene();
        }
        // 换场景时, 随场景的窗口(表里 LifeByScene)一起销毁
        foreach (HKUIDefine.WindowType _type in HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetActiveWindows())
        {
            WindowModel model = HKSingletonMonoBehaviour<HKUIWindowDataManager>.GetInstance().getModelByType(_type);
            if (model != null && model.LifeByScene)
            {
                HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(_type, true);
            }
        }
        // The scene name must be the type's full name; Type.GetType without an assembly name
        // searches only the calling assembly and mscorlib.
        Type sceneType = Type.GetType(_sceneName);
        if (sceneType == null || !typeof(HKSceneStateBaseModel).IsAssignableFrom(sceneType))
        {
            HKDebug.Error("没有场景:" + _sceneName, "HKDEBUG");
            // On an unknown name the old scene is already gone and currSceneName still holds the
            // previous name.
            return;
        }
        currScene = (HKSceneStateBaseModel)new GameObject(_sceneName).AddComponent(sceneType);
        currSceneName = _sceneName;
        currScene.EnterScene(_sceneName, _loadEndEvent);
    }
}
