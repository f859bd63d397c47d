/*
 * Refreshes the guide task list each time the window opens, when m_taskGuideObject carries an
 * HKTaskGuideLayer.
 */
using UnityEngine;

/// <summary>
/// 新手引导任务窗口
/// </summary>
public class HKTaskGuideWindowManager : HKUIWindowBase
{
    public GameObject m_taskGuideObject;    //引导任务列表层(HKTaskGuideLayer)

    public override void OnOpen()
    {
        base.OnOpen();
        // Without the component, opening the window skips the refresh.
        HKTaskGuideLayer layer = m_taskGuideObject.GetComponent<HKTaskGuideLayer>();
        if (layer != null)
        {
            layer.RefreshItemList();
        }
    }
}
