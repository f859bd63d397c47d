/*
 * Base for scene states. EnterScene marks this object as the current scene and stores a load-end
 * callback, which Update fires once on a later frame. ExitScene clears that callback.
 */
using System;
using UnityEngine;

/// <summary>
/// 场景状态基类: HKLoadSceneManager 切换场景时调用 ExitScene / EnterScene
/// </summary>
public class HKSceneStateBaseModel : MonoBehaviour
{
    //当前所在场景
    public static HKSceneStateBaseModel current;
    public string sceneName;
    public bool isEntered;
    //子类进入场景的设置做完后(下一帧)再通知加载结束
    private Action loadEndEvent;

    public virtual void EnterScene(string _sceneName = null, Action _loadEndEvent = null)
    {
        current = this;
        sceneName = _sceneName;
        isEntered = true;
        loadEndEvent = _loadEndEvent;
    }

    public virtual void ExitScene()
    {
        isEntered = false;
        loadEndEvent = null;
        // Clears current only when it still points here, so exiting an older scene after a newer
        // one has entered leaves the newer one current.
        if (current == this)
        {
            current = null;
        }
    }

    void Update()
    {
        if (loadEndEvent != null)
        {
            // The field is cleared before the call, so the callback runs once and a new callback
            // set during it by EnterScene is kept.
            Action callback = loadEndEvent;
            loadEndEvent = null;
            callback();
        }
    }
}
