/*
 * Shared dialog service. The common confirm box is built in code the first time it is needed,
 * under the CommonUI root, and then reused. ShowDialog fills its text and buttons and clears any
 * old callbacks, and each open method stores its new callback afterwards. A click copies the
 * callback and parameter, closes the box, and only then invokes them, so a callback can open
 * another dialog. The recharge, SP-recovery and buy-SP panels are prefabs that GetUI creates once
 * and caches in fields.
 */
using System;
using UnityEngine;

/// <summary>
/// 对话框: 通用确认框(UIRoot/CommonUI/DialogWindow: Content, CancelBtn, OkBtn)和充值/体力确认界面
/// </summary>
public class HKDialogTools : HKSingletonMonoBehaviour<HKDialogTools>
{
    private GameObject dialogWindow;
    private UILabel contentLabel;
    private UIButton okBtn;
    private UIButton cancelBtn;
    /// <summary>
    /// Set only by openCommonDialogWindow; it receives whether OK was clicked, plus the stored
    /// parameter.
    /// </summary>
    private Action<bool, object> commonCallback;
    /// <summary>
    /// Set only by openoOneButtonDialogWindow; it receives just the parameter.
    /// </summary>
    private Action<object> oneButtonCallback;
    /// <summary>
    /// Kept until the next ShowDialog; closeDialogWindow does not clear it.
    /// </summary>
    private object callbackParam;

    private HKRechargeConfirmUI rechargeConfirmUI;
    private HKRecoverSPUI recoverSpUI;
    private HKBuySpConfirmUI buySpConfirmUI;

    /// <summary>
    /// 两个按钮的确认框: 点 _okText 回调 (true, _param), 点 _cancelText 回调 (false, _param);
    /// _isHideCancel 为 true 时只留确认按钮
    /// </summary>
    public void openCommonDialogWindow(Action<bool, object> _callback, string _content, object _param = null, string _cancelText = HKI18NDefine.Button_Cancle, string _okText = HKI18NDefine.Button_Affirm, NGUIText.Alignment _alignment = NGUIText.Alignment.Center, bool _isHideCancel = false)
    {
        // Must run before the callback is stored, because ShowDialog resets both callback fields
        // to null.
        ShowDialog(_content, _param, _cancelText, _okText, _alignment, !_isHideCancel);
        commonCallback = _callback;
    }

    /// <summary>
    /// 只有一个确认按钮的提示框, 点击后回调 _param
    /// </summary>
    public void openoOneButtonDialogWindow(Action<object> _callback, string _content, object _param = null)
    {
        // The cancel button is hidden, so OK is the only way the user can dismiss this box.
        ShowDialog(_content, _param, string.Empty, HKI18NDefine.Button_Affirm, NGUIText.Alignment.Center, false);
        oneButtonCallback = _callback;
    }

    public void closeDialogWindow()
    {
        commonCallback = null;
        oneButtonCallback = null;
        if (dialogWindow != null)
        {
            dialogWindow.SetActive(false);
        }
    }

    /// <summary>
    /// 钻石不足, 询问是否去充值
    /// </summary>
    public void openRechargeConfirmUI(Action<bool> _callBack)
    {
        // GetUI fills the field on first use, which is why the next line can use rechargeConfirmUI
        // directly.
        GetUI(ref rechargeConfirmUI).callBack = _callBack;
        rechargeConfirmUI.gameObject.SetActive(true);
    }

    public void openRecoverSpUI(Action<int> _callBack, HKBuySpConfirmUI.styleTypeDefine _styleType)
    {
        GetUI(ref recoverSpUI).styleType = _styleType;
        recoverSpUI.callBack = _callBack;
        recoverSpUI.Show(true);
    }

    /// <summary>
    /// 精力/骰子恢复时间同步到达: 倒计时从此刻算起(界面还没打开时先建好, 隐藏着)
    /// </summary>
    public void StartRecoverTime()
    {
        // Creates the panel if needed but does not show it, so both countdowns start even while
        // the panel is hidden.
        GetUI(ref recoverSpUI).StartRecoverTime_Sp();
        recoverSpUI.StartRecoverTime_QueromitDice();
    }

    /// <summary>
    /// 体力/金币等购买确认界面(购买由 HKBuySpConfirmUI 自己处理)
    /// </summary>
    public void openBuySpConfirmUI(object _param, HKBuySpConfirmUI.styleTypeDefine _styleType)
    {
        GetUI(ref buySpConfirmUI).Show(_styleType);
    }

    private void ShowDialog(string _content, object _param, string _cancelText, string _okText, NGUIText.Alignment _alignment, bool _showCancel)
    {
        if (dialogWindow == null)
        {
            // The window and its children are new empty GameObjects with bare UILabel and UIButton
            // components; no prefab is loaded. Each button's text is a UILabel on the button
            // object itself.
            dialogWindow = NewChild(HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetRoot(HKUIDefine.RootType.CommonUI), "DialogWindow");
            contentLabel = NewChild(dialogWindow, "Content").AddComponent<UILabel>();
            cancelBtn = NewChild(dialogWindow, "CancelBtn").AddComponent<UIButton>();
            cancelBtn.gameObject.AddComponent<UILabel>();
            okBtn = NewChild(dialogWindow, "OkBtn").AddComponent<UIButton>();
            okBtn.gameObject.AddComponent<UILabel>();
            EventDelegate.Add(cancelBtn.onClick, () => OnButtonClick(false));
            EventDelegate.Add(okBtn.onClick, () => OnButtonClick(true));
        }
        // Clearing both callbacks here keeps a callback from an earlier dialog from firing on this
        // one.
        commonCallback = null;
        oneButtonCallback = null;
        callbackParam = _param;
        contentLabel.text = _content;
        contentLabel.alignment = _alignment;
        cancelBtn.GetComponent<UILabel>().text = _cancelText;
        okBtn.GetComponent<UILabel>().text = _okText;
        // The OK button is always active, so every dialog shown here has at least one way to
        // close.
        cancelBtn.gameObject.SetActive(_showCancel);
        dialogWindow.SetActive(true);
    }

    private void OnButtonClick(bool _isOk)
    {
        // These are copied to locals because closeDialogWindow nulls the fields. If a callback
        // opens a new dialog, the new callback stays stored instead of being wiped.
        Action<bool, object> common = commonCallback;
        Action<object> oneButton = oneButtonCallback;
        object param = callbackParam;
        closeDialogWindow();
        if (common != null)
        {
            common(_isOk, param);
        }
        if (oneButton != null)
        {
            oneButton(param);
        }
    }

    private static GameObject NewChild(GameObject _parent, string _name)
    {
        GameObject go = new GameObject(_name);
        go.transform.parent = _parent.transform;
        return go;
    }

    // 界面预制体在 UIPrefabs/类名, 第一次用时实例化到 CommonUI 下
    private T GetUI<T>(ref T _ui) where T : Component
    {
        if (_ui == null)
        {
            // The prefab is found by type name; for example, T = HKRecoverSPUI loads
            // "UIPrefabs/HKRecoverSPUI".
            GameObject prefab = Resources.Load<GameObject>("UIPrefabs/" + typeof(T).Name);
            GameObject go = GameObject.Instantiate(prefab) as GameObject;
            go.name = prefab.name;
            go.transform.parent = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetRoot(HKUIDefine.RootType.CommonUI).transform;
            // Stored through the ref argument into the caller's field, so later calls return the
            // cached component without loading again.
            _ui = go.GetComponent<T>();
        }
        return _ui;
    }
}
