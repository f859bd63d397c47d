using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 窗口基类: HKUIManager 打开时调 OnOpen, 关闭时调 OnClose, 刷新时调 OnUpdateInfo
/// </summary>
public class HKUIWindowBase : HKUIWindow
{
    /// <summary>
    /// 本窗口的类型, 由 HKUIManager 实例化时填写
    /// </summary>
    public HKUIDefine.WindowType windowType = HKUIDefine.WindowType.None;

    /// <summary>
    /// 窗口是否打开(显示中)
    /// </summary>
    public bool IsOpen
    {
        get { return gameObject.activeSelf; }
    }

    public virtual void OnOpen()
    {
        gameObject.SetActive(true);
    }

    public virtual void OnClose()
    {
    }

    public virtual void OnUpdateInfo()
    {
    }

    /// <summary>
    /// 关闭自己; 主城里关掉的是最后一个窗口时(打开前关了所有窗口), 重新打开主城常驻界面
    /// </summary>
    public void close()
    {
        HKUIManager manager = HKSingletonMonoBehaviour<HKUIManager>.GetInstance();
        if (manager.CloseWindow(windowType) && manager.GetActiveWindows().Count == 0 && CommonTools.IsInMainCity())
        {
            manager.OpenCityMainUI();
        }
    }

    /// <summary>
    /// 本窗口关闭时重新打开 _type 窗口
    /// </summary>
    public void AddReOpen(HKUIDefine.WindowType _type)
    {
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().AddReopenWindow(windowType, new List<HKUIDefine.WindowType> { _type });
    }
}
