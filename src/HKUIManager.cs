/*
 * Keeps at most one instance per WindowType, created hidden from its window-table prefab under a
 * root GameObject built on demand beneath UIRoot. OpenWindow activates an instance and calls
 * OnOpen; CloseWindow calls OnClose, hides it, can destroy it, then opens any windows registered
 * to reopen after that type. SpriteUIBan is recomputed after each open and close from whether any
 * non-default window is active. The ban list stops only OpenWindow; GetWindow and InstanceWindow
 * still create instances.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 窗口管理: 按窗口表(HKUIWindowDataManager)找到预制体, 实例化到所属根节点(UIRoot/根类型)下,
/// 打开时调 OnOpen, 关闭时调 OnClose. 禁止列表里的窗口打不开; 关闭某窗口时重新打开登记在它名下的窗口.
/// </summary>
public class HKUIManager : HKSingletonMonoBehaviour<HKUIManager>
{
    /// <summary>
    /// 禁止打开的窗口
    /// </summary>
    public List<HKUIDefine.WindowType> BanWindows = new List<HKUIDefine.WindowType>();
    /// <summary>
    /// 有模态窗口打开时为 true, 头顶血条据此隐藏
    /// </summary>
    public bool SpriteUIBan = false;

    /// <summary>
    /// A destroyed window compares equal to null in Unity, so lookups treat it as absent and
    /// rebuild it.
    /// </summary>
    private Dictionary<HKUIDefine.WindowType, HKUIWindowBase> windows = new Dictionary<HKUIDefine.WindowType, HKUIWindowBase>();
    private Dictionary<HKUIDefine.RootType, GameObject> roots = new Dictionary<HKUIDefine.RootType, GameObject>();
    // 正在关闭的窗口(OnClose 里再关自己时不重复关闭)
    private HashSet<HKUIDefine.WindowType> closingWindows = new HashSet<HKUIDefine.WindowType>();
    /// <summary>
    /// Owner type to types opened again after the owner is closed from an open state; the entry is
    /// used once.
    /// </summary>
    private Dictionary<HKUIDefine.WindowType, List<HKUIDefine.WindowType>> reopenWindows = new Dictionary<HKUIDefine.WindowType, List<HKUIDefine.WindowType>>();

    // 主城常驻界面, OpenCityMainUI 按此顺序打开
    private static readonly HKUIDefine.WindowType[] cityMainWindows =
    {
        HKUIDefine.WindowType.MainCity,
        HKUIDefine.WindowType.MainHeroInfo,
        HKUIDefine.WindowType.MenuWindow,
        HKUIDefine.WindowType.TaskProgressWindow,
        HKUIDefine.WindowType.JoyPanel,
    };

    #region root
    public GameObject GetRoot(HKUIDefine.RootType _rootType)
    {
        GameObject root;
        // A cached root is reused only while its GameObject exists; otherwise a new one is built
        // and cached.
        if (roots.TryGetValue(_rootType, out root) && root != null)
        {
            return root;
        }
        GameObject uiRoot = GameObject.Find("UIRoot");
        if (uiRoot == null)
        {
            uiRoot = new GameObject("UIRoot");
        }
        root = new GameObject(_rootType.ToString());
        root.transform.parent = uiRoot.transform;
        roots[_rootType] = root;
        return root;
    }

    public void OpenRoot(HKUIDefine.RootType _rootType, bool _show)
    {
        GetRoot(_rootType).SetActive(_show);
    }

    /// <summary>
    /// 关闭根节点下所有窗口并隐藏根节点
    /// </summary>
    public void CloseRoot(HKUIDefine.RootType _rootType)
    {
        // GetActiveWindows returns a new list, so closes and reopens in the loop do not alter what
        // is iterated.
        foreach (HKUIDefine.WindowType _type in GetActiveWindows())
        {
            if (windows[_type].Root == _rootType)
            {
                CloseWindow(_type);
            }
        }
        // Hidden even when nothing was open, and created first if missing.
        GetRoot(_rootType).SetActive(false);
    }
    #endregion

    #region window
    /// <summary>
    /// 实例化窗口但不打开(隐藏), 已有实例时直接返回
    /// </summary>
    public GameObject InstanceWindow(HKUIDefine.WindowType _type)
    {
        HKUIWindowBase win;
        if (windows.TryGetValue(_type, out win) && win != null)
        {
            return win.gameObject;
        }
        WindowModel model = HKSingletonMonoBehaviour<HKUIWindowDataManager>.GetInstance().getModelByType(_type);
        if (model == null)
        {
            HKDebug.Error("窗口表里没有窗口:" + _type, "HKUI");
            return null;
        }
        // A missing table row or prefab logs and returns null with nothing registered.
        GameObject prefab = Resources.Load<GameObject>(model.Path);
        if (prefab == null)
        {
            HKDebug.Error("找不到窗口预制体:" + model.Path, "HKUI");
            return null;
        }
        GameObject go = GameObject.Instantiate(prefab) as GameObject;
        go.name = prefab.name;
        go.transform.parent = GetRoot(model.RootType).transform;
        // A prefab without a window component gets a plain HKUIWindowBase, so it can still be
        // tracked.
        win = go.GetComponent<HKUIWindowBase>();
        if (win == null)
        {
            win = go.AddComponent<HKUIWindowBase>();
        }
        win.windowType = _type;
        win.Root = model.RootType;
        // Hidden before registering so OpenWindow treats it as closed and runs OnOpen.
        go.SetActive(false);
        windows[_type] = win;
        return go;
    }

    public void InitWindow(HKUIDefine.WindowType _type)
    {
        InstanceWindow(_type);
    }

    /// <summary>
    /// 打开窗口并调 OnOpen; 已打开的直接返回它. _isCloseOther 为 true 时先关掉同一根节点下的其它窗口.
    /// 禁止列表里的窗口返回 null.
    /// </summary>
    public GameObject OpenWindow(HKUIDefine.WindowType _type, bool _isCloseOther = false)
    {
        // Banned types return null before any instance is made.
        if (BanWindows.Contains(_type))
        {
            return null;
        }
        GameObject go = InstanceWindow(_type);
        // An active window comes back as is, without OnOpen or closing others.
        if (go == null || go.activeSelf)
        {
            return go;
        }
        if (_isCloseOther)
        {
            foreach (HKUIDefine.WindowType _other in GetActiveWindows())
            {
                // Only same-root windows close: opening a CityUI window this way leaves CommonUI
                // windows open.
                if (_other != _type && windows[_other].Root == windows[_type].Root)
                {
                    CloseWindow(_other);
                }
            }
        }
        // Activated before OnOpen so the window's code runs while active.
        go.SetActive(true);
        windows[_type].OnOpen();
        SpriteUIBan = HasOpenModelWindow();
        return go;
    }

    public T OpenWindow<T>(HKUIDefine.WindowType _type, bool _isCloseOther = false) where T : Component
    {
        GameObject go = OpenWindow(_type, _isCloseOther);
        // Null when banned, not found, or lacking T.
        return go == null ? null : go.GetComponent<T>();
    }

    /// <summary>
    /// 关闭窗口, _isDestroy 为 true 时同时销毁实例. 返回窗口原先是否打开.
    /// </summary>
    public bool CloseWindow(HKUIDefine.WindowType _type, bool _isDestroy = false)
    {
        HKUIWindowBase win;
        if (!windows.TryGetValue(_type, out win) || win == null)
        {
            return false;
        }
        // Add fails while the type is already closing, so a CloseWindow from within its own
        // OnClose returns false and skips OnClose and the reopen list.
        bool wasOpen = win.gameObject.activeSelf && closingWindows.Add(_type);
        if (wasOpen)
        {
            win.OnClose();
            // Hidden after OnClose, so OnClose still runs on an active window.
            win.gameObject.SetActive(false);
            closingWindows.Remove(_type);
        }
        if (_isDestroy)
        {
            // Also applies to hidden windows; the next open instantiates a fresh copy.
            windows.Remove(_type);
            Destroy(win.gameObject);
        }
        SpriteUIBan = HasOpenModelWindow();
        List<HKUIDefine.WindowType> reopenList;
        // Runs only when this call closed an open window; the entry is removed before opening so
        // it fires once, and banned types stay closed.
        if (wasOpen && reopenWindows.TryGetValue(_type, out reopenList))
        {
            reopenWindows.Remove(_type);
            foreach (HKUIDefine.WindowType _reopen in reopenList)
            {
                OpenWindow(_reopen);
            }
        }
        return wasOpen;
    }

    public void closeAllWindow()
    {
        closeAllWindow(GetActiveWindows());
    }

    public void closeAllWindow(List<HKUIDefine.WindowType> _types)
    {
        // Iterates a copy, so the caller's list may change during the closes.
        foreach (HKUIDefine.WindowType _type in new List<HKUIDefine.WindowType>(_types))
        {
            CloseWindow(_type);
        }
    }

    /// <summary>
    /// 取窗口实例(打开的或隐藏的); 没有实例时 _isCreate 为 true 就实例化一个隐藏的, 否则返回 null
    /// </summary>
    public GameObject GetWindow(HKUIDefine.WindowType _type, bool _isCreate = true)
    {
        HKUIWindowBase win;
        if (windows.TryGetValue(_type, out win) && win != null)
        {
            return win.gameObject;
        }
        // With _isCreate false a missing instance gives null.
        return _isCreate ? InstanceWindow(_type) : null;
    }

    public T GetWindow<T>(HKUIDefine.WindowType _type, bool _isCreate = true) where T : Component
    {
        GameObject go = GetWindow(_type, _isCreate);
        return go == null ? null : go.GetComponent<T>();
    }

    public bool IsOpen(HKUIDefine.WindowType _type)
    {
        HKUIWindowBase win;
        // Open means registered, alive and activeSelf; a window under a hidden root still counts
        // as open.
        return windows.TryGetValue(_type, out win) && win != null && win.gameObject.activeSelf;
    }

    public List<HKUIDefine.WindowType> GetActiveWindows()
    {
        List<HKUIDefine.WindowType> list = new List<HKUIDefine.WindowType>();
        foreach (HKUIDefine.WindowType _type in windows.Keys)
        {
            if (IsOpen(_type))
            {
                list.Add(_type);
            }
        }
        return list;
    }

    /// <summary>
    /// 是否有非常驻(表里 IsDefault 为 false)的窗口打开着
    /// </summary>
    public bool HasOpenModelWindow()
    {
        foreach (HKUIDefine.WindowType _type in GetActiveWindows())
        {
            WindowModel model = HKSingletonMonoBehaviour<HKUIWindowDataManager>.GetInstance().getModelByType(_type);
            // Windows without a table row do not count.
            if (model != null && !model.IsDefault)
            {
                return true;
            }
        }
        return false;
    }

    public void UpdateWindow(HKUIDefine.WindowType _type)
    {
        if (IsOpen(_type))
        {
            // Closed windows are skipped, so OnUpdateInfo only reaches open ones through here.
            windows[_type].OnUpdateInfo();
        }
    }
    #endregion

    #region ban / reopen
    public void AddBanWindow(HKUIDefine.WindowType _type)
    {
        // Duplicates are ignored; banning does not close a window that is already open.
        if (!BanWindows.Contains(_type))
        {
            BanWindows.Add(_type);
        }
    }

    public void RemoveBanWindow(HKUIDefine.WindowType _type)
    {
        BanWindows.Remove(_type);
    }

    /// <summary>
    /// 登记: _ownerType 关闭时重新打开 _reopenTypes. _isAppend 为 false 时替换原有登记.
    /// </summary>
    public void AddReopenWindow(HKUIDefine.WindowType _ownerType, List<HKUIDefine.WindowType> _reopenTypes, bool _isAppend = true)
    {
        List<HKUIDefine.WindowType> list;
        // Replacing starts a new list; the owner itself and duplicates are never added.
        if (!_isAppend || !reopenWindows.TryGetValue(_ownerType, out list))
        {
            list = new List<HKUIDefine.WindowType>();
            reopenWindows[_ownerType] = list;
        }
        foreach (HKUIDefine.WindowType _type in _reopenTypes)
        {
            if (_type != _ownerType && !list.Contains(_type))
            {
                list.Add(_type);
            }
        }
    }

    public void RemoveReopenWindow(HKUIDefine.WindowType _ownerType, List<HKUIDefine.WindowType> _reopenTypes)
    {
        List<HKUIDefine.WindowType> list;
        if (reopenWindows.TryGetValue(_ownerType, out list))
        {
            // Owners without an entry are ignored; an emptied list stays registered and reopens
            // nothing.
            list.RemoveAll(_reopenTypes.Contains);
        }
    }
    #endregion

    #region city / effect
    /// <summary>
    /// _delay 秒后打开主城常驻界面(0 则立即), 打开后调 _onOpened
    /// </summary>
    public void OpenCityMainUI(float _delay = 0f, Action _onOpened = null)
    {
        // Zero or negative delay opens now; each window goes through OpenWindow, so banned ones
        // are skipped and open ones left as they are before the callback runs.
        if (_delay <= 0f)
        {
            foreach (HKUIDefine.WindowType _type in cityMainWindows)
            {
                OpenWindow(_type);
            }
            if (_onOpened != null)
            {
                _onOpened();
            }
            return;
        }
        StartCoroutine(OpenCityMainUILater(_delay, _onOpened));
    }

    private IEnumerator OpenCityMainUILater(float _delay, Action _onOpened)
    {
        yield return new WaitForSeconds(_delay);
        // Recurses with delay 0 to take the immediate path.
        OpenCityMainUI(0f, _onOpened);
    }

    /// <summary>
    /// 播放(_play 为 true)或停止界面特效
    /// </summary>
    public void PlayUIEffect(ParticleSystem _effect, bool _play = true, bool _withChildren = true)
    {
        if (_effect == null)
        {
            return;
        }
        if (_play)
        {
            // Activated before Play so an inactive effect can start; stopping leaves the
            // GameObject active.
            _effect.gameObject.SetActive(true);
            _effect.Play(_withChildren);
        }
        else
        {
            _effect.Stop(_withChildren);
        }
    }
    #endregion
}
