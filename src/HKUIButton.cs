/*
 * NGUI button carrying an arbitrary id and a red-dot object toggled by IsShowTips.
 */
using UnityEngine;

/// <summary>
/// 带附加数据(id)和红点提示的按钮
/// </summary>
public class HKUIButton : UIButton
{
    /// <summary>
    /// 正在响应点击的 HKUIButton
    /// </summary>
    public static new HKUIButton current
    {
        // Null when the clicked button is a plain UIButton.
        get { return UIButton.current as HKUIButton; }
    }

    public object id;
    public GameObject tipsObject;

    public void SetId(object _id)
    {
        id = _id;
    }

    /// <summary>
    /// 是否显示红点
    /// </summary>
    public bool IsShowTips
    {
        get { return tipsObject.activeSelf; }
        set { tipsObject.SetActive(value); }
    }
}
