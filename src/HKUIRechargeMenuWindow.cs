/*
 * Recharge menu window that lists the recharge manager's items as pooled HKUIRechargeCard
 * instances. OnOpen moves the window under the front UI root and puts the view UI and the card
 * prefab on the particle layer. It also scales the viewport camera from the UI camera's size and
 * shows the extra payment button only for one agent configuration. OnUpdateInfo reuses pooled
 * cards, creates more as needed and hides surplus ones. OnReturn closes the window and opens a
 * recommended window, the pack window or the joystick panel.
 */
using UnityEngine;
using System.Collections.Generic;

public class HKUIRechargeMenuWindow : HKUIWindowBase 
{
	
	public UIGrid CardRoot;
    public UIViewport viewport;
	public HKUIRechargeCard CardPre;
    public GameObject ModeReChardButton;//充值图标
    public GameObject viewUI;
	/// <summary>
	/// Pool of created cards, reused on every refresh; cards are only ever added to it.
	/// </summary>
	List<HKUIRechargeCard> cacheItemList = new List<HKUIRechargeCard>();
    /// <summary>
    /// The front camera's size from the first open, kept so that later opens scale from the same
    /// base instead of compounding. -1 means it has not been read yet.
    /// </summary>
    private float frontBaseSize = -1f;

    public override void OnOpen()
    {

        if (viewUI == null)
        {
            viewUI = GameObject.Find("ViewUI");
        }
        ToHighLevel();
        ToParticleLayer();
        Camera backCamera = HKSingletonMonoBehaviour<HKCameraManager>.GetInstance().GetCameraByLayer("UI");
        Camera frontCamera = viewport.GetComponent<Camera>();
        if(backCamera!=null && frontCamera!=null)
        {            
            // Scales by how far the UI camera's size is from 1. For example, a back size of 1.2
            // with base 0.8 gives 0.8 + 0.8*0.2 = 0.96.
            float offset = backCamera.orthographicSize - 1.0f;
            if (frontBaseSize < 0f) frontBaseSize = frontCamera.orthographicSize;
            frontCamera.orthographicSize = frontBaseSize + frontBaseSize * offset;            
        }
        viewport.sourceCamera = HKSingletonMonoBehaviour<HKCameraManager>.GetInstance().GetCameraByLayer("UIFront");
        // The extra payment button appears only for this asset-server agent and only when its SDK
        // flag allows it; otherwise it is hidden.
        if (AssetServerConfig.CurAgent == AssetServerAgent.ASSETSERVER_GALRINEX)
        {
            ModeReChardButton.gameObject.SetActive(HKAndroidSDK_GALRINEX.IsShowOtherPay);
        }
        else
        { 
            ModeReChardButton.gameObject.SetActive(false);
        }

    }
    public void MoreRechardLick()
    {
        HKDebug.Log("更多充值按钮被点击了");
        HKSingletonMonoBehaviour<HKAndroidSDK_GALRINEX>.GetInstance().OnMorePay(string.Empty);

    }
	
	
	public override void OnUpdateInfo ()
	{
		GameObject tempGm = null;
		HKUIRechargeCard tempCard= null;
		List<HKRechargeDefine.RechargeItemData> Lists = HKSingletonMonoBehaviour<HKRechargeManager>.GetInstance().Commondities;
		
		for(int i = 0; i < Lists.Count; ++i)
		{
			// Reuses the i-th pooled card, or clones one from the prefab and adds it to the pool.
			if(i < cacheItemList.Count)
			{
				tempCard = cacheItemList[i];
			}
			else
			{
				tempGm = NGUITools.AddChild(CardRoot.gameObject,CardPre.gameObject);
				tempCard = tempGm.GetComponent<HKUIRechargeCard>();
				
				cacheItemList.Add(tempCard);
			}
			if(!tempCard.gameObject.activeSelf)
				tempCard.gameObject.SetActive(true);
			tempCard.SetData(Lists[i]);
		}
		
		// Cards past the current list are hidden; for example, 6 pooled cards and 4 items hide
		// cards 4 and 5.
		for(int i = Lists.Count; i< cacheItemList.Count ; ++i )
		{
			cacheItemList[i].gameObject.SetActive(false);
		}
		
		// hideInactive makes the grid skip the hidden cards when it lays them out.
		CardRoot.hideInactive = true;
		CardRoot.repositionNow = true;
	}


	public void OnReturn()
	{
		HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.RechargeMenuWindow);


        List<HKUIDefine.WindowType> list = HKSingletonMonoBehaviour<HKActivityDataManager>.GetInstance().GetRecommendWinList();
        if (list != null && list.Count > 0)
        {
            //直接展示推荐列表中的下个界面，在活动数据那边有限制
            HKSingletonMonoBehaviour<HKActivityDataManager>.GetInstance().ShowRecommendWin(HKUIDefine.WindowType.RechargeMenuWindow);
        }
        else
        {
            // With no recommended window, the pack window opens when the pack state is not 2 and
            // the rebate module is not in the invisible list, unless the carnival window is open.
            // Otherwise the joystick panel comes back and event 1117 is broadcast.
            if (HKSingletonMonoBehaviour<HKRechargeManager>.GetInstance().mYhlbData.YhlbState != 2 && !HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().invisibleList.Contains(HKModuleDefine.moduleType.Rebate))
            {
                if (!HKSingletonMonoBehaviour<HKUIManager>.GetInstance().IsOpen(HKUIDefine.WindowType.CarnivalWindow))
                    HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.YhlbWindow);
            }
            else
            {
                // In the main city, the joystick panel reopens only while the main city window is
                // open; elsewhere, only outside scenes that ban the joystick.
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
	}
    /// <summary>
    /// Reverse of ToHighLevel: reparents the window to the normal root and puts every child on the
    /// UI layer.
    /// </summary>
    private void ToNormalLevel()
    {
        if (this.transform.parent.name != "HKUI Root(2D)")
        {
            GameObject normal = GameObject.Find("HKUI Root(2D)");
            if (normal != null)
            {
                this.transform.parent = normal.transform;
            }
            List<Transform> ChildTs = HKFindTools.GetAllChildren(this.transform);
            for (int i = 0; i < ChildTs.Count; i++)
            {
                ChildTs[i].gameObject.layer = LayerMask.NameToLayer("UI");
            }
        }
    }
    /// <summary>
    /// Runs only when the window is not already under the front root. If that root is not found,
    /// the parent stays unchanged, but every child still moves to the UIFront layer.
    /// </summary>
    private void ToHighLevel()
    {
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
    }
    private void ToParticleLayer()
    {
        List<Transform> ChildTs = null;
        if (viewUI != null)//只遍历view ui  内容，刷新UI层会屏蔽掉互动按钮
        {
            ChildTs = HKFindTools.GetAllChildren(viewUI.transform);
            for (int i = 0; i < ChildTs.Count; i++)
            {
                ChildTs[i].gameObject.layer = LayerMask.NameToLayer("UIParticleLayer");
            }
        }
        //只遍历卡片，因为卡片还是需要放大，方便按点 ，并且viewUI<Transform>的cameraraycaster.depth属性如果一样 按键会当做一个 因为viewUI检测到时会优先级大于那两个
        //但是overlay和icon放在verwui上就不会是最大的层，因为汗geticon会显示在最上方，midLayer会显示在overlay上所以只遍历放在卡片上的物体
        ChildTs = HKFindTools.GetAllChildren(CardPre.transform);
        // Cards cloned later from the prefab copy these layers.
        for (int i = 0; i < ChildTs.Count; i++)
        {
            ChildTs[i].gameObject.layer = LayerMask.NameToLayer("UIParticleLayer");
        }
    } 
}
