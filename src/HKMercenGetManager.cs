/*
 * Bridges the mercenary window and the recruit display window. The show method opens the display
 * window only while the mercenary window's detail panel is active with its soul view on, hides
 * that panel's 3D model and shows the given result. The close handler, called from the display
 * window's OnClose, turns the model back on under the same conditions.
 */
using UnityEngine;
using HKProtocol;
using HKPBResponse;

public class HKMercenGetManager : HKSingletonMonoBehaviour<HKMercenGetManager>
{
    //显示佣兵合成获取
    public void ShowMercenhunHeCheng(HKMercenAndItemModel _model)
    {
        // Returns quietly when the mercenary window is closed, because the detail panel checked
        // next lives inside it.
        if (!HKSingletonMonoBehaviour<HKUIManager>.GetInstance().IsOpen(HKUIDefine.WindowType.MercenWindow)) { return; }
        HKMercenWindowManager mwin = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow(HKUIDefine.WindowType.MercenWindow).GetComponent<HKMercenWindowManager>();
        if (!mwin.detailInfo.gameObject.activeInHierarchy || !mwin.detailInfo.IsShowMercenHun) { return; }
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.MercenGetWindow);
        HKMercenGetWindow win = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow(HKUIDefine.WindowType.MercenGetWindow, true).GetComponent<HKMercenGetWindow>();
        win.ClearDetailWin();
        mwin.detailInfo.SetMercen3DActive(false);
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.ElementDesWindow, true);
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.ItemInfomationWindow, true);
        win.SetRecruitSingleData(_model);
    }

    public void OnCloseWin()
    {
        if (HKSingletonMonoBehaviour<HKUIManager>.GetInstance().IsOpen(HKUIDefine.WindowType.MercenWindow))
        {
            HKMercenWindowManager mwin = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow(HKUIDefine.WindowType.MercenWindow).GetComponent<HKMercenWindowManager>();
            if (!mwin.detailInfo.gameObject.activeInHierarchy || !mwin.detailInfo.IsShowMercenHun) { return; }
            mwin.detailInfo.SetMercen3DActive(true);
        }
    }
}
