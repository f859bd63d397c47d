/*
 * Mount window that switches one frame between the detail view and the advance view. Awake links
 * the two: the detail view's advance button opens HKMountUpStage for a mount, and closing its
 * reward tip returns to the detail view. The back button leaves the advance view first and closes
 * the window only from the detail view. OnClose hides this window's common messages and returns
 * all 3D models.
 */
using UnityEngine;

/// <summary>
/// 坐骑的显示UI
/// </summary>
public class HKUIMountWindow : HKUIWindowBase, HKGuideCommpant
{
    public UIButton m_backButton;               // 返回按钮
    public UILabel m_titleLabel;                // 顶部标题文本

    /// <summary>
    /// 详细内容
    /// </summary>
    public HKMountDetailInfo detail;
    public HKMountUpStage upStage;

    private void Awake()
    {
        EventDelegate.Add(this.m_backButton.onClick, this.OnBtnClick);
        this.m_titleLabel.text = "Mount";
        this.detail.OnUpStageBtnClick = this.ShowUpStageUI;
        this.upStage.OnCloseTipBtnClick = this.showDeatilUI;
    }

    private void Start()
    {
    }

    public override void OnOpen()
    {
        // Every open starts on the detail view.
        this.showDeatilUI();
    }

    public override void OnClose()
    {
        HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().HideCommonMsgByWinType(HKUIDefine.WindowType.MountWindow);
        this.detail.DestroyM_3dModelObject();
        this.upStage.DestroyAll();
    }

    private void OnBtnClick()
    {
        UIButton btn = UIButton.current;
        if (btn == this.m_backButton)
        {
            // This is true only while the advance view is shown, because ChangeUpStageUI always
            // toggles it against the detail view.
            if (this.upStage.gameObject.activeInHierarchy)
            {
                this.showDeatilUI();
            }
            else
            {
                HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.MountWindow, true);
            }
        }
    }

    private void showDeatilUI()
    {
        this.ChangeUpStageUI(false);
        this.detail.SetData();
    }

    private void ShowUpStageUI(TableHorseModel _mountData)
    {
        this.ChangeUpStageUI(true);
        this.upStage.SetData(_mountData);
    }

    private void ChangeUpStageUI(bool b)
    {
        this.m_titleLabel.text = b ? "Mount advance" : "Mount";
        this.upStage.gameObject.SetActive(b);
        this.detail.gameObject.SetActive(!b);
        // Common messages for this window are hidden when entering the advance view, but not when
        // leaving it.
        if (b)
        {
            HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().HideCommonMsgByWinType(HKUIDefine.WindowType.MountWindow);
        }
    }

    #region guide

    /// <summary>
    /// Guide hooks required by HKGuideCommpant; both are empty here.
    /// </summary>
    public void GuideClear()
    {
    }

    public void GuideProgress(HKGuideBaseData _baseData)
    {
    }

    #endregion
}
