/*
 * A level task window that shows a title and a condition text, and whose back-to-city button
 * broadcasts event 1123 for the city request.
 */
using UnityEngine;

/// <summary>
/// 关卡任务窗口：标题 + 通关条件, 回城按钮
/// </summary>
public class HKGuanQiaTaskWindow : HKUIWindowBase
{
    public UILabel titleLabel;
    public UILabel infoLabel;
    public GameObject backCityBtn;

    private void Awake()
    {
        // 离开关卡, 请求回城(事件 1123 -> reqinstanceGoCity)
        UIEventListener.Get(backCityBtn).onClick += go => HKEventSystem.getInstance().broadcastEvent(1123, null);
    }

    public void SetInfo(string _title, string _info)
    {
        // Each label is optional, and a missing one is skipped.
        if (titleLabel != null) titleLabel.text = _title;
        if (infoLabel != null) infoLabel.text = _info;
    }
}
