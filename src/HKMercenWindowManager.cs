/*
 * Hosts the mercenary screen and switches among five sub-panels: detail, star upgrade, tunshi
 * (titled Level Up), battle and resonance. The detail panel's button callbacks, set in Awake, call
 * the Show methods. ShowJinjieUI, ShowTunshiUI, ShowFightUI and ShowResonanceUI each destroy the
 * detail 3D model, activate only their own panel, hand it the mercenary data and set the title.
 * OnOpen can jump straight to level-up or star upgrade when the net-data singleton holds a pending
 * detail model; otherwise it shows details. The back button steps from a sub-panel to details,
 * from the soul view to normal details, and from details closes the window.
 */
using UnityEngine;
using HKPBResponse;

public class HKMercenWindowManager : HKUIWindowBase, HKGuideCommpant
{
    public UIButton m_backButton;

    public UILabel m_titleLabel;

    /// <summary>
    /// 佣兵详情
    /// </summary>
    public HKMercenDetailInfo detailInfo;

    /// <summary>
    /// 升星
    /// </summary>
    public HKMercenJinJie upStarWin;

    /// <summary>
    /// 吞噬
    /// </summary>
    public HKMercenTunShi tunshiWin;

    /// <summary>
    /// 出战
    /// </summary>
    public MercenGoFight fightWin;

    /// <summary>
    /// 共鸣
    /// </summary>
    public MercenResonance resonanceWin;

    public Camera camera;

    public GameObject playerTreaSure;

    void Awake()
    {
        EventDelegate.Add(m_backButton.onClick, OnBtnClick);

        m_titleLabel.text = "Mercenary";

        // Each handler takes the mercenary data as its argument and forwards it to the panel it
        // opens.
        detailInfo.OnFightBtnClick = ShowFightUI;
        detailInfo.OnJinjieBtnClick = ShowJinjieUI;
        detailInfo.OnTunshiBtnClick = ShowTunshiUI;
        detailInfo.OnResonanceBtnClick = ShowResonanceUI;
    }

    public override void OnOpen()
    {
        camera.enabled = true;
        // A detail model left in the net-data singleton asks for a specific panel on open. A None
        // type or missing data discards the model and falls through to the detail panel.
        if (HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().detailModel != null)
        {
            MercenDetailDataModel.openType otype = HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().detailModel.OpenTypeWin;
            HKMercenBaseData data = HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().detailModel.detailData;
            if (otype == MercenDetailDataModel.openType.None || data == null)
            {
                HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().detailModel = null;
            }
            else
            {
                // An UpGrade or UpStart request returns early so ShowDetailInfoUI does not replace
                // the panel just opened.
                if (otype == MercenDetailDataModel.openType.UpGrade)
                {
                    ShowTunshiUI(data);
                }
                else if (otype == MercenDetailDataModel.openType.UpStart)
                {
                    ShowJinjieUI(data);
                }
                return;
            }
        }
        ShowDetailInfoUI();
    }

    void Start()
    {
        // Registers with the guide manager under the full type name; the guide interface methods
        // below are left empty.
        HKSingletonMonoBehaviour<HKGuideManager>.GetInstance().Register(this, gameObject, GetType().FullName);
    }

    public override void OnClose()
    {
        // Stops the detail timer and drops its selection so the next open does not start on stale
        // data, then refreshes the hero's follower mercenaries.
        detailInfo.timer.Cancel();
        camera.enabled = false;
        detailInfo.currData = null;

        HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.RefreshFollowMercen();
    }

    private void OnBtnClick()
    {
        UIButton button = UIButton.current;
        if (button == m_backButton)
        {
            if (fightWin.gameObject.activeInHierarchy)
            {//删除出战界面的模型
                fightWin.OnDisableItem3dModel();
            }
            if (!detailInfo.gameObject.activeInHierarchy)
            {
                // When leaving level-up or star upgrade with no detail selection, the mercenary on
                // that panel becomes the detail selection, so details reopen on the same
                // mercenary.
                if (detailInfo.currData == null)
                {//当详情数据为null情况下
                    if (tunshiWin.gameObject.activeInHierarchy && tunshiWin.data != null)
                    {//吞噬详情不为null
                        detailInfo.currData = tunshiWin.data;
                    }
                    else if (upStarWin.gameObject.activeInHierarchy && upStarWin.data != null)
                    {//升星详情不为null
                        detailInfo.currData = upStarWin.data;
                    }
                }
                ShowDetailInfoUI();
            }
            else
            {
                // Back from the soul view only returns to normal details and keeps the window
                // open.
                if (detailInfo.IsShowMercenHun)
                {
                    ShowMercenHunUI(false);
                    return;
                }
                //删除详情界面的模型
                detailInfo.DestroyM_3dModelObject();
                // Leaving the detail panel clears its 3D model and the star-upgrade particles,
                // then closes the mercenary list window as well as this one.
                upStarWin.ClearParticle();
                HKSingletonMonoBehaviour<HKCityMainManager>.GetInstance().MercenShowTips();
                HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.MercenListWindow, true);
                HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.MercenWindow, true);
            }
        }
    }

    /// <summary>
    /// 显示佣兵详情
    /// </summary>
    public void ShowDetailInfoUI()
    {
        // Only the battle panel shows the treasure object. Details always reopen in normal mode
        // because the soul view is reset at the end.
        ShowPlayerTreaSure(false);
        detailInfo.gameObject.SetActive(true);
        detailInfo.OpenWin();
        upStarWin.gameObject.SetActive(false);
        tunshiWin.gameObject.SetActive(false);
        fightWin.gameObject.SetActive(false);
        resonanceWin.gameObject.SetActive(false);

        ShowMercenHunUI(false);
    }

    /// <summary>
    /// 显示佣兵魂
    /// </summary>
    /// <param name="b"></param>
    public void ShowMercenHunUI(bool b)
    {
        // The soul view can only be turned on while the detail panel is visible; turning it off
        // always goes ahead.
        if (b && !detailInfo.gameObject.activeInHierarchy)
        {
            return;
        }
        m_titleLabel.text = (b ? "Mercenary Soul" : "Mercenary");
        detailInfo.IsShowMercenHun = b;
        // Both branches remove a menu tip and broadcast on every call, including the off call that
        // ShowDetailInfoUI makes each time details open.
        if (b)
        {
            HKSingletonMonoBehaviour<HKMenuButtonTipsManager>.GetInstance().RemoveTipsByType(HKModuleDefine.moduleType.Mercen, "Combine new mercenary");
            HKEventSystem.getInstance().broadcastEvent(1141, 1);
        }
        else
        {
            HKSingletonMonoBehaviour<HKMenuButtonTipsManager>.GetInstance().RemoveTipsByType(HKModuleDefine.moduleType.Mercen, "New mercenary added");
            HKEventSystem.getInstance().broadcastEvent(HKUICommandDefine.COMMAND_SEND_MERCENLIST_GROW, 1, 1);
        }
    }

    /// <summary>
    /// 显示升星界面
    /// </summary>
    public void ShowJinjieUI(HKMercenBaseData _data)
    {
        ShowPlayerTreaSure(false);

        // The detail model is destroyed rather than hidden; ShowDetailInfoUI later reopens the
        // panel through OpenWin.
        detailInfo.DestroyM_3dModelObject();
        detailInfo.gameObject.SetActive(false);
        upStarWin.gameObject.SetActive(true);
        tunshiWin.gameObject.SetActive(false);
        resonanceWin.gameObject.SetActive(false);
        fightWin.gameObject.SetActive(false);

        upStarWin.SetData(_data);
        m_titleLabel.text = "Stars upgrade";
    }

    /// <summary>
    /// 显示吞噬界面
    /// </summary>
    public void ShowTunshiUI(HKMercenBaseData _data)
    {
        ShowPlayerTreaSure(false);

        detailInfo.DestroyM_3dModelObject();
        detailInfo.gameObject.SetActive(false);
        upStarWin.gameObject.SetActive(false);
        resonanceWin.gameObject.SetActive(false);
        tunshiWin.gameObject.SetActive(true);
        tunshiWin.OpenWin();
        fightWin.gameObject.SetActive(false);

        tunshiWin.SetData(_data);
        m_titleLabel.text = "Level Up";
    }

    /// <summary>
    /// 显示出战界面
    /// </summary>
    /// <param name="_data"></param>
    public void ShowFightUI(HKMercenBaseData _data, HKUIDefine.WindowType type = HKUIDefine.WindowType.MercenListWindow)
    {
        // This is the only panel that shows the treasure object. Setting ShowAddAttr to false puts
        // every slot in model mode and leaves the attribute button showing. The type parameter
        // does not affect what is shown.
        ShowPlayerTreaSure(true);
        detailInfo.DestroyM_3dModelObject();
        detailInfo.gameObject.SetActive(false);
        upStarWin.gameObject.SetActive(false);
        tunshiWin.gameObject.SetActive(false);
        resonanceWin.gameObject.SetActive(false);
        fightWin.gameObject.SetActive(true);
        fightWin.ShowAddAttr = false;

        fightWin.SetCurrData(_data);
        m_titleLabel.text = "Battle";
    }

    public void ShowResonanceUI(HKMercenBaseData _data)
    {
        ShowPlayerTreaSure(false);

        detailInfo.DestroyM_3dModelObject();
        detailInfo.gameObject.SetActive(false);
        upStarWin.gameObject.SetActive(false);
        tunshiWin.gameObject.SetActive(false);
        fightWin.gameObject.SetActive(false);
        resonanceWin.gameObject.SetActive(true);

        resonanceWin.SetData(_data);
        m_titleLabel.text = "resonance cultivation ";
    }

    void ShowPlayerTreaSure(bool b)
    {
        playerTreaSure.SetActive(b);
    }

    #region 引导接口
    //实现的接口方法
    public void GuideProgress(HKGuideBaseData _baseData)
    {

    }

    //实现的接口方法
    public void GuideClear()
    {

    }
    #endregion
}
