/*
 * Startup flow of the first scene. Init opens the common UI root and starts the resource check,
 * and the progress callback logs every stage. Only at ResRebuildFinish does it initialise hot-fix
 * code and the property and state-action tables, then open the login window. ShowNoNetTips shows a
 * one-button dialog whose confirmation runs Init again.
 */
using UnityEngine;

/// <summary>
/// 第一个场景的组件: 启动资源检测, 检测完成后初始化热更代码并打开登录窗口
/// </summary>
public class HKDefaultScene_ResCheck : HKSingletonMonoBehaviour<HKDefaultScene_ResCheck>
{
    void Start()
    {
        Init();
    }

    public void Init()
    {
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenRoot(HKUIDefine.RootType.CommonUI, true);
        HKSingletonMonoBehaviour<HKResCheckManager>.GetInstance().StartResCheck(OnResCheckState);
    }

    private void OnResCheckState(ResCheckStage _stage, float _progress, string _info)
    {
        // The P0 format prints progress as a whole percentage; for example, 0.5 prints as 50
        // percent in the current culture's style.
        Debug.Log(string.Format("[{0}] {1:P0} {2}", _stage, _progress, _info));
        if (_stage == ResCheckStage.ResRebuildFinish)
        {
            // Hot-fix init runs first, then the two tables, and only after both does the login
            // window open.
            HKSingletonMonoBehaviour<HKResCheckManager>.GetInstance().HotFixCodeInit();
            // 属性类型表(属性提示和佣兵属性名都要用), 只能注册一次
            if (HKSpritePropertyDefine.PropertyType.Count == 0)
            {
                HKSpritePropertyDefine.InitProperty(null);
            }
            // 各状态(死亡/眩晕/...)禁止的行为
            HKSpriteStateDisableActionDefine.init(null);
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.Login);
        }
    }

    /// <summary>
    /// 连不上资源服务器: 提示后重新检测
    /// </summary>
    public void ShowNoNetTips()
    {
        HKSingletonMonoBehaviour<HKDialogTools>.GetInstance().openoOneButtonDialogWindow((param) =>
        {
            Init();
        }, "Network unavailable, please check your connection and retry.", null);
    }
}
