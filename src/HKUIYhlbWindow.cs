/*
 * Pack window built on the recharge manager's pack data. It shows three items and a 3D model of
 * the showcase equipment, and its button buys the pack while the state is 0 and claims it
 * otherwise. OnOpen reparents the window under the front root, starts a half-second lock on
 * returning and redraws. OnUpdateInfo closes the window instead when the state is 2 or the data
 * does not hold exactly three items. Returning restores the joystick panel, and closing asks for
 * the next recommended window.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// HKUIYhlbWindow
/// </summary>
public class HKUIYhlbWindow : HKUIWindowBase
{
    public HKMaterialItem[] HKMaterialItems;

    public UITexture Background;
    /// <summary>
    /// True for 0.5 s after each open; OnReturn ignores calls while it is set.
    /// </summary>
    private bool safeLock = false;
    public UILabel ButtonTitle;

    public HKUICommond3DModelShow modelTools;

    public GameObject[] particles;

    /// <summary>
    /// Read from the recharge manager on every access, so the window always reflects the manager's
    /// current pack data.
    /// </summary>
    private HKRechargeDefine.YhlbData Data
    {
        get
        {
            return HKSingletonMonoBehaviour<HKRechargeManager>.GetInstance().mYhlbData;
        }
    }


    public void OnBuy()
    {
        if (Data.YhlbState == 0)
        {
            HKSingletonMonoBehaviour<HKRechargeManager>.GetInstance().OnBuy(Data.Commodity);

        }
        else
        {
            HKSingletonMonoBehaviour<HKRechargeManager>.GetInstance().OnGet();
        }
    }


    public override void OnOpen()
    {
        // Same reparenting as the menu window's ToHighLevel: it runs only when the window is not
        // yet under the front root, and then every child moves to the UIFront layer.
        if (this.transform.parent.name != "HKUI Root_Front(2D)")
        {
            GameObject high = GameObject.Find("HKUI Root_Front(2D)");
            if (high != null)
            {
                this.transform.parent = high.transform;
            }
            List<Transform> ChildTs = HKFindTools.GetAllChildren(this.transform);
            for (int i = 0; i < ChildTs.Count; i++)
            {
                ChildTs[i].gameObject.layer = LayerMask.NameToLayer("UIFront");
            }
        }
        safeLock = true;
        HKSingletonMonoBehaviour<HKToolsUtil>.GetInstance().DelayExecute(0.5f, delegate()
        {
            safeLock = false;
        });
        OnUpdateInfo();
    }

    public override void OnClose()
    {
        base.OnClose();
        // Asks the activity manager for the next recommended window, then clears the 3D model.
        HKSingletonMonoBehaviour<HKActivityDataManager>.GetInstance().ShowRecommendWin(HKUIDefine.WindowType.YhlbWindow);
        modelTools.ClearModel();
    }



    public override void OnUpdateInfo()
    {
        // A claimed pack (state 2), or an item list without exactly three entries, lifts the
        // joystick ban and closes the window instead of drawing it.
        if (Data.YhlbState == 2 || Data.YhlbItems.Count != 3)
        {
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().RemoveBanWindow(HKUIDefine.WindowType.JoyPanel);
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.YhlbWindow);
            return;
        }
        for (int i = 0; i < 3; ++i)
        {
            HKMaterialItems[i].SetData(Data.YhlbItems[i]);
            // Opening item info hides the particles and restores them when that window closes. The
            // close handler clears itself so it runs only once.
            HKMaterialItems[i].OnItemClick = delegate(HKMaterialItem _item)
            {
                HKUIItemInfomationWindow info = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow<HKUIItemInfomationWindow>(HKUIDefine.WindowType.ItemInfomationWindow, false);
                info.Init(_item.data.itemModelId);
                info.OnWinClose = delegate()
                {
                    if (particles != null)
                    {
                        for (int j = 0; j < particles.Length; j++)
                        {
                            particles[j].gameObject.SetActive(true);
                        }
                    }
                    info.OnWinClose = null;
                };
                if (particles != null)
                {
                    for (int j = 0; j < particles.Length; j++)
                    {
                        particles[j].gameObject.SetActive(false);
                    }
                }
            };
        }
        if (Data.YhlbState == 0)
        {
            ButtonTitle.text = "TopUp";
        }
        else
        {
            ButtonTitle.text = "Receive";
        }
        // The model display is deferred through a zero-second delay instead of running inside this
        // call.
        HKSingletonMonoBehaviour<HKToolsUtil>.GetInstance().DelayExecute(0, delegate()
        {
            ShowModel();
        });
    }

    private void ShowModel()
    {
        List<HKItemDataBase> equipModelData = HKSingletonMonoBehaviour<HKItemDataManager>.GetInstance().GetItemDataByIds(Data.ShowEquipments);
        // A null or empty lookup is only logged, and SetPlayer is still called with it.
        if (equipModelData == null || equipModelData.Count == 0)
        {
            HKDebug.Error("首充礼包下发的模型装备错误:" + Data.ShowEquipments);
        }
        modelTools.SetPlayer(equipModelData,null);
        // Places the model at the origin with no rotation, scaled 1.4 on each axis.
        modelTools.PackSprite(0, new Vector3(0, 0, 0), new Vector3(0, 0, 0), new Vector3(1.4f, 1.4f, 1.4f));
    }

    public void OnReturn()
    {
        // Ignored during the 0.5 s lock set in OnOpen.
        if (safeLock == true)
        {
            return;
        }
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().RemoveBanWindow(HKUIDefine.WindowType.JoyPanel);
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.YhlbWindow);

        // The joystick panel comes back under the same rules as the recharge menu's OnReturn, and
        // then event 1117 is broadcast.
        if (CommonTools.IsInMainCity())
        {
            HKCityMainWindowLayer mainWin = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKCityMainWindowLayer>(HKUIDefine.WindowType.MainCity);
            if (mainWin != null && mainWin.IsOpen)
            {
                HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.JoyPanel);
            }
        }
        else if (!CommonTools.InBanJoystickScene())
        {
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.JoyPanel);
        }
        
        HKEventSystem.getInstance().broadcastEvent(1117, 1);  
    }
}
