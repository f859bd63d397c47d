/*
 * Main-menu button tied to one module. Init must be called to hook the click, which then passes
 * this control to onMenuBtnClick. SetMenuState toggles the lock overlay and can play the open
 * effect, and ShowTip toggles the red-dot object.
 */
using System;
using UnityEngine;

/// <summary>
/// 主界面菜单按钮: 对应一个功能模块, 有开放/锁定状态和红点提示
/// </summary>
public class HKMenuButtonControl : MonoBehaviour
{
    public HKModuleDefine.moduleType moduleType;
    public bool isOpen = true;
    public GameObject tipObject;
    public GameObject lockObject;
    public ParticleSystem roundPar;
    public ParticleSystem openPar;
    public Action<HKMenuButtonControl> onMenuBtnClick;

    public void Init()
    {
        UIEventListener.Get(gameObject).onClick += OnClick;
    }

    private void OnClick(GameObject _go)
    {
        if (onMenuBtnClick != null)
        {
            onMenuBtnClick(this);
        }
    }

    /// <summary>
    /// 设置开放状态, _playEffect 时播放开放特效
    /// </summary>
    public void SetMenuState(bool _isOpen, bool _playEffect)
    {
        isOpen = _isOpen;
        lockObject.SetActive(!_isOpen);
        // The effect plays only when opening with the flag set; locking never plays one.
        if (_isOpen && _playEffect)
        {
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().PlayUIEffect(openPar);
        }
    }

    public void ShowTip(bool _isShow)
    {
        tipObject.SetActive(_isShow);
    }
}
