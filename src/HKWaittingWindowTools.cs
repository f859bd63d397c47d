/*
 * Shows a single waiting label under the CommonUI root, creating it on first use and reusing it
 * afterwards; the timed open schedules closeWaittingWindow through Invoke.
 */
using UnityEngine;

/// <summary>
/// 等待遮罩: UIRoot/CommonUI/WaittingWindow 显示一行等待文字, 直到 closeWaittingWindow 或超时
/// </summary>
public class HKWaittingWindowTools : HKSingletonMonoBehaviour<HKWaittingWindowTools>
{
    private UILabel waittingLabel;

    public void openWaittingWindow(string _msg)
    {
        // Any pending timed close is cancelled, so an earlier timeout cannot hide the new message.
        CancelInvoke("closeWaittingWindow");
        if (waittingLabel == null)
        {
            GameObject go = new GameObject("WaittingWindow");
            go.transform.parent = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetRoot(HKUIDefine.RootType.CommonUI).transform;
            waittingLabel = go.AddComponent<UILabel>();
        }
        waittingLabel.text = _msg;
        waittingLabel.gameObject.SetActive(true);
    }

    /// <summary>
    /// 显示等待, 最多 _seconds 秒后自动关闭
    /// </summary>
    public void openWaittingWindow(int _seconds)
    {
        openWaittingWindow("Loading...");
        // For example, openWaittingWindow(5) shows "Loading..." and hides it after 5 seconds
        // unless it is reopened or closed first.
        Invoke("closeWaittingWindow", _seconds);
    }

    public void closeWaittingWindow()
    {
        CancelInvoke("closeWaittingWindow");
        if (waittingLabel != null)
        {
            waittingLabel.gameObject.SetActive(false);
        }
    }
}
