/*
 * Runs the main city menu: every module button is collected into one dictionary keyed by its
 * module type, and clicks on unlocked buttons are turned into a module-open event.
 * ShowFunctionButton marks each button open or locked from the lock list and picks up the list of
 * modules waiting for an unlock effect. When that list is non-empty and the static flag allows it,
 * ShowFunctionButton opens the module-open window. ShowModuleOpenEffect plays up to two effects on
 * the newly unlocked buttons, removes them from the lock list, clears the pending list and slides
 * the side menu open. The tweening and delayEnable flags block toggle clicks while a slide runs
 * and for half a second after opening.
 */
using UnityEngine;
using System;
using System.Linq;
using System.Collections.Generic;
using HKRecruityDefine;
using Hotfire.UI;
using UnityEngine.Events;
/// <summary>
/// 新主城菜单界面
/// </summary>
public class HKMenuWindow : HKUIWindowBase,HKGuideCommpant
{
	/// <summary>
	/// The GameObject name of this button doubles as the side menu state: "ON" means the menu is
	/// off screen and a click will slide it in, "OFF" means it is shown and a click will slide it
	/// out.
	/// </summary>
	public UIButton showOrHideBtn;
	public GameObject tweenGo;
	public GameObject leftArrow;
	public GameObject halfBg;
	public GameObject bg_mask;

	/// <summary>
	/// Same name-as-state scheme as showOrHideBtn, but it drives the top panel tweenGo2 through
	/// SetMenuToggle_Top.
	/// </summary>
	public UIButton showOrHideBtn2;
	public GameObject tweenGo2;

	public HKMenuButtonControl xianshitehuiBtn;

	//招募
	public HKMenuButtonControl mercenBtn;
    //双生（hot）
    public HKMenuButtonControl shuangShengBtn;
    //排行榜
    public HKMenuButtonControl rankingBtn;
	//签到
	public HKMenuButtonControl signinBtn;
	//商城
	public HKMenuButtonControl mallBtn;
	//背包
	public HKMenuButtonControl bagBtn;
	//技能
	public HKMenuButtonControl skillBtn;
	//团队
	public HKMenuButtonControl groupBtn;
	//探险
	public HKMenuButtonControl tanxianBtn;
	//坐骑
	public HKMenuButtonControl mountBtn;
	//祭坛
	public HKMenuButtonControl jiTanBtn;
	//竞技场
	public HKMenuButtonControl jingJiChangBtn;
	//地牢
	public HKMenuButtonControl diLaoBtn;
	//活动
	public HKMenuButtonControl activeBtn;
	//嘉年华
	public HKMenuButtonControl carnivalBtn;
	//返利系统
	public HKMenuButtonControl rebateBtn;
	//充值
	public HKMenuButtonControl rechargeBtn;
	//福利
	public HKMenuButtonControl welfareBtn;
	//活跃
	public HKMenuButtonControl liveNessBtn;

    public HKMenuButtonControl downloadResourceBtn;

    //限时商店
    public HKMenuButtonControl limitTimeShopBtn;

    public HKMenuButtonControl faceBookBtn;

    public HKMenuButtonControl m_taskTargetBtn;
    public ParticleSystem m_taskTargetEffect;

    public ParticleSystem openPar1;
	public ParticleSystem openPar2;

	public UILabel tipLabel;

	public UIGrid row1;
	public UIGrid row2;
	public UIGrid row3;

	/// <summary>
	/// Filled once in Awake; every state refresh, tip and unlock effect looks buttons up here, so a
	/// button not installed gets none of them.
	/// </summary>
	public Dictionary<HKModuleDefine.moduleType,HKMenuButtonControl> menuBtnDict;


	public float alphaDuration = 0.2f;
	public float totalDelay;

	private TweenAlpha tween;

	/// <summary>
	/// Holds the data manager's waitShowEffectList after ShowFunctionButton; ShowModuleOpenEffect
	/// walks it by index, with index 0 and 1 each getting their own particle effect.
	/// </summary>
	private List<HKModuleDefine.moduleType> openType;

	/// <summary>
	/// True from the start of a slide until its onFinished callback runs; while true, toggle clicks
	/// and mask clicks are ignored.
	/// </summary>
	public bool tweening = false;

	/// <summary>
	/// Set by OnOpen and cleared 0.5 s later, so toggle clicks in the first half second after
	/// opening do nothing.
	/// </summary>
	public bool delayEnable = false;

	public float beginDelay = 0.5f;

    /// <summary>
    /// Set to the pending unlock-effect count in ShowFunctionButton and reset to 0 in OnClose.
    /// </summary>
    public static int m_openModelNum = 0;     //开启界面的数量

	private void Awake()
	{
		// With hideInactive set, each grid skips inactive children when it lays out, so buttons
		// that are switched off leave no gap.
		row1.hideInactive = true;
		row2.hideInactive = true;
		row3.hideInactive = true;
		EventDelegate.Add(showOrHideBtn.onClick, OnBtnClick);
		EventDelegate.Add(showOrHideBtn2.onClick, OnBtnClick);

		// After row1 or row3 repositions, its parent panel is invalidated so the moved widgets
		// redraw at once; row2 gets no such hook.
		row3.onReposition = ForceRow3;
		row1.onReposition = ForceRow1;

		openType = new List<HKModuleDefine.moduleType>();
		menuBtnDict = new Dictionary<HKModuleDefine.moduleType, HKMenuButtonControl>();

		InstallBtnDict(bagBtn);
		InstallBtnDict(skillBtn);
		InstallBtnDict(mercenBtn);
        InstallBtnDict(shuangShengBtn);
        InstallBtnDict(rankingBtn);
		InstallBtnDict(signinBtn);
		InstallBtnDict(groupBtn);
		InstallBtnDict(mallBtn);
		InstallBtnDict(jiTanBtn);
		InstallBtnDict(mountBtn);
		InstallBtnDict(jingJiChangBtn);
		InstallBtnDict(diLaoBtn);
		InstallBtnDict(tanxianBtn);
		InstallBtnDict(activeBtn);
		InstallBtnDict(carnivalBtn);
		InstallBtnDict(rebateBtn);
		InstallBtnDict(rechargeBtn);
		InstallBtnDict(welfareBtn);
		InstallBtnDict(liveNessBtn);
		InstallBtnDict(limitTimeShopBtn);
        InstallBtnDict(faceBookBtn);
        InstallBtnDict(downloadResourceBtn);
        InstallBtnDict(m_taskTargetBtn);
        InstallBtnDict(xianshitehuiBtn);
		
		// The world boss and rift buttons belong to the main city window and join the dictionary
		// only if that window already exists when Awake runs.
		HKCityMainWindowLayer _main = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKCityMainWindowLayer>(HKUIDefine.WindowType.MainCity, false);
		if(_main != null)
		{
			InstallBtnDict(_main.m_worldBossButton);
			InstallBtnDict(_main.m_riftButton);
		}

		//不管开发什么菜单按钮、如果需要加循环光效、请加入到城市主界面的列表里
		HKSingletonMonoBehaviour<HKCityMainManager>.GetInstance().AddCityMainPar(carnivalBtn.roundPar);
		HKSingletonMonoBehaviour<HKCityMainManager>.GetInstance().AddCityMainPar(xianshitehuiBtn.roundPar);//限时特惠


		// Init and the click subscription run once for each dictionary entry, so a null button
		// that InstallBtnDict skipped is never touched here.
		List<HKMenuButtonControl> menuList = menuBtnDict.Values.ToList<HKMenuButtonControl>();
		for (int i = 0; i < menuList.Count; i++) 
		{
			HKMenuButtonControl cont = menuList[i];
			cont.Init();
			cont.onMenuBtnClick += OnMenuBtnClick;
		}

		UIEventListener.Get(bg_mask.gameObject).onClick += OnMaskClick;

		// Both unlock effects stay hidden until ShowModuleOpenEffect parents them to a button and
		// plays them.
		openPar1.gameObject.SetActive(false);
		openPar2.gameObject.SetActive(false);
		row1.repositionNow = true;
		row2.repositionNow = true;
		row3.repositionNow = true;
	}
	/// <summary>
	/// A null button is logged and skipped; Dictionary.Add throws if two installed buttons share a
	/// moduleType, so each must be distinct.
	/// </summary>
	private void InstallBtnDict(HKMenuButtonControl _btn)
	{
		if(_btn == null)
		{
			HKDebug.Error("MenuWindow Btn = null", "HKDEBUG");
			return;
		}
		menuBtnDict.Add(_btn.moduleType, _btn);
	}
	private void Start()
	{
        HKSingletonMonoBehaviour<HKCityMainManager>.GetInstance().AddCityMainPar(m_taskTargetEffect);
        HKSingletonMonoBehaviour<HKGuideManager>.GetInstance().Register(this, gameObject, GetType().FullName);
	}

    public override void  OnClose()
    {
        // Clears the static pending count so it does not carry over while the window is closed.
        m_openModelNum = 0;
    }

    private void ForceRow1()
	{
		UIPanel panel = NGUITools.FindInParents<UIPanel>(row1.gameObject);
		if(panel)
		{
			panel.Invalidate(true);
		}
	}
	private void ForceRow3()
	{
		UIPanel panel = NGUITools.FindInParents<UIPanel>(row3.gameObject);
		if(panel)
		{
			panel.Invalidate(true);
		}
	}
	/// <summary>
	/// 透明度设置
	/// </summary>
	/// <param name="_tempList"></param>
	/// <param name="_alpha"></param>
	private void SetAlpha(List<UIWidget> _tempList,float _alpha)
	{
		// Sets the alpha at once and disables any TweenAlpha on the widget, so a fade still
		// running cannot overwrite the new value.
		if(_tempList!=null)
		{
			for (int i=0;i<_tempList.Count;i++)
			{
				_tempList[i].alpha = _alpha;
				tween = _tempList[i].GetComponent<TweenAlpha>();
				if(tween != null)
				{
					tween.enabled = false;
				}
			}
		}
	}

	public override void OnOpen()
	{
		// Blocks toggle clicks until the delayed callback below clears the flag 0.5 s later.
		delayEnable = true;
		ShowFunctionButton();
		HKSingletonMonoBehaviour<HKToolsUtil>.GetInstance().DelayExecute(0.5f, delegate() {
			delayEnable = false;
		});
	}
    public void ShowFunctionButton ()
    {
        // Stops every coroutine running on this behaviour before the refresh.
        StopAllCoroutines ();
        //模块状态
        List<HKModuleDefine.moduleType> lockModuleList = HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance ().GetLockModuleList ();
        Dictionary<HKModuleDefine.moduleType, Table_ModuleOpenModel> dict = HKSingletonMonoBehaviour<HKModuleOpenManager>.GetInstance ().Data;

        //刷新菜单状态
        List<HKMenuButtonControl> menuList = menuBtnDict.Values.ToList<HKMenuButtonControl> ();
        for (int i = 0; i < menuList.Count; i ++)
        {
            HKMenuButtonControl cont = menuList[i];
            // A button counts as open unless its module type is in the lock list; for example, if
            // the list holds only the arena type, every other button is set open.
            cont.SetMenuState (!lockModuleList.Contains (cont.moduleType), false);
        }

        openType = HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance ().waitShowEffectList;
        m_openModelNum = openType.Count;

        // The module-open window is opened only when effects are pending and the static
        // IsShowOpenEffect flag is set; the returned window is not used here.
        if (openType.Count > 0 && HKModuleOpenDataManager.IsShowOpenEffect)
        {
            HKModuleOpenWindow _openWin = HKSingletonMonoBehaviour<HKUIManager>.GetInstance ().OpenWindow<HKModuleOpenWindow> (HKUIDefine.WindowType.ModuleOpenWindow, false);
        }
        row1.repositionNow = true;
        row2.repositionNow = true;
        row3.repositionNow = true;
    }

	private void TweenAlphaEffect(List<UIWidget> _tempList,float _alpha,float _duration)
	{
		if (_tempList != null)
		{
			for (int i =0;i<_tempList.Count;i++)
			{
                // Every widget starts its fade after the same totalDelay, so they all fade
                // together over _duration.
                tween = TweenAlpha.Begin(_tempList[i].gameObject, _duration, _alpha);
				tween.delay = totalDelay;
			}
		}
	}

	/// <summary>
	/// With true, the button is turned 180 degrees, tweenGo slides to its local origin, the arrow
	/// moves to x -1462 and halfBg is shown; with false, tweenGo slides to x 1820, off screen, and
	/// the arrow returns to x -98.
	/// </summary>
	public void SetMenuToggle(bool _toggle)
	{
		TweenPosition _tp = null;
		if (_toggle == true)
		{
			showOrHideBtn.name = "OFF";
			showOrHideBtn.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, 180));
			_tp = TweenPosition.Begin(tweenGo, 0.2f, Vector3.zero);
			TweenPosition.Begin(leftArrow, 0.2f, new Vector3(-1462f, 72f, 0));
			halfBg.SetActive(true);
		}
		else
		{
			showOrHideBtn.name = "ON";
			showOrHideBtn.transform.localRotation = Quaternion.Euler(Vector3.zero);
			_tp = TweenPosition.Begin(tweenGo, 0.2f, new Vector3(1820f, 0f, 0f));
			TweenPosition.Begin(leftArrow, 0.2f, new Vector3(-98, 72f, 0));

		}
		if(_tp != null)
		{
			tweening = true;
			// Added as one-shot, so it runs only for this slide; halfBg is hidden only if the
			// button still reads "ON" when the slide ends, keeping the backdrop visible until the
			// menu has left the screen.
			EventDelegate.Add(_tp.onFinished, ()=>
			{
				tweening = false;
				if(showOrHideBtn.name == "ON")
				{
					halfBg.SetActive(false);
				}
			}, true);
		}
		HKAudio.Play("Sound_UI_Item_Selected",1f);
	}
	
	public void SetMenuToggle_Top(bool _toggle)
	{
		TweenPosition _tp = null;
		if (_toggle == true)
		{
			showOrHideBtn2.name = "OFF";
			showOrHideBtn2.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, 180));
			_tp = TweenPosition.Begin(tweenGo2, 0.2f, Vector3.zero);
		}
		else
		{
			showOrHideBtn2.name = "ON";
			showOrHideBtn2.transform.localRotation = Quaternion.Euler(Vector3.zero);
			_tp = TweenPosition.Begin(tweenGo2, 0.2f, new Vector3(1820f, 0f, 0f));
		}
		if(_tp != null)
		{
			tweening = true;
			// Top panel slides have no backdrop, so finishing only clears the tweening flag.
			EventDelegate.Add(_tp.onFinished, ()=>
			                  {
				tweening = false;
				
			}, true);
		}
		HKAudio.Play("Sound_UI_Item_Selected",1f);
	}


	/// <summary>
	/// 最上面的三个BTN，相应的功能还没有开放
	/// </summary>
	private void OnMenuBtnClick(HKMenuButtonControl _menuBtn)
	{
		// Unlocked buttons broadcast OPEN_MODUGLE with their module type; locked ones go to the
		// open-data manager's IsOpen check instead.
		if(_menuBtn.isOpen == true)
		{
			HKEventSystem.getInstance().broadcastEvent(HKRoleEvent.OPEN_MODUGLE,_menuBtn.moduleType);
		}
		else
		{
			//防止屏蔽 团队复制记录 相关功能
			IsModOpenData _data = HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen(_menuBtn.moduleType,true);
		}
		
	}
	private void OnBtnClick()
	{
		// UIButton.current identifies which of the two toggle buttons fired, since both share this
		// handler.
		if(tweening || delayEnable) return;
		UIButton _btn = UIButton.current;
		if(_btn == showOrHideBtn)
		{
			if (showOrHideBtn.name == "ON")
			{
				SetMenuToggle(true);
			}
			else
			{
				SetMenuToggle(false);
			}
			return;
		}
		if(_btn == showOrHideBtn2)
		{
			if (showOrHideBtn2.name == "ON")
			{
				SetMenuToggle_Top(true);
			}
			else
			{
				SetMenuToggle_Top(false);
			}
			return;
		}
	}

	/// <summary>
	/// 显示对应模块的点提示
	/// </summary>
	/// <param name="_isShow">_isShow True:显示 False:不显示</param>
	public void ShowTip(HKModuleDefine.moduleType _targetBtnType, bool _isShow)
	{
		HKMenuButtonControl _cont = null;
		if (menuBtnDict.TryGetValue(_targetBtnType, out _cont))
		{
			_cont.ShowTip(_isShow);
		}
	}

	/// <summary>
	/// For openType [A, B, C], A gets openPar1, B gets openPar2 and C only has its state set to
	/// open; the module-open window then receives A and B. For [A] it receives A and None.
	/// </summary>
	public void ShowModuleOpenEffect()
	{
		HKMenuButtonControl _cont = null;

		for (int i = 0; i < openType.Count ; i++) 
		{
			HKModuleDefine.moduleType _type = openType[i];
			if (menuBtnDict.TryGetValue(_type, out _cont))
			{
				//重置一下按钮，因为需求要解锁一个模块就需要关闭上面的三个btn，并且伸展menu列表，最多同时2个
				_cont.SetMenuState(true,true);
				if(i == 0)
				{
					openPar1.transform.parent = _cont.transform;
					openPar1.transform.localPosition = Vector3.zero;
					openPar1.transform.localScale = Vector3.one;
					HKSingletonMonoBehaviour<HKUIManager>.GetInstance().PlayUIEffect(openPar1, false);
					HKSingletonMonoBehaviour<HKUIManager>.GetInstance().PlayUIEffect(openPar1);
				}
				else if (i == 1)
				{
					HKSingletonMonoBehaviour<HKUIManager>.GetInstance().PlayUIEffect(openPar2, false);
					HKSingletonMonoBehaviour<HKUIManager>.GetInstance().PlayUIEffect(openPar2);
					
					openPar2.transform.parent = _cont.transform;
					openPar2.transform.localPosition = Vector3.zero;
					openPar2.transform.localScale = Vector3.one;
				}
			}
		}
		
		HKModuleOpenWindow _openWin = HKSingletonMonoBehaviour<HKUIManager>.GetInstance()
			.GetWindow<HKModuleOpenWindow>(HKUIDefine.WindowType.ModuleOpenWindow, false);
		if(_openWin != null)
		{
			// Reads openType[0] with no count check, so the pending list must be non-empty
			// whenever the module-open window exists.
			_openWin.ShowTipData(openType[0], openType.Count > 1 ? openType[1] : HKModuleDefine.moduleType.None);
		}
		// Each newly unlocked type is removed from the manager's lock list, and the city main
		// manager is told about it only if it was still locked.
		for (int i = 0; i < openType.Count ; i++) 
		{
			HKModuleDefine.moduleType _type = openType[i];
			if(HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().lockModuleList.Contains(_type))
			{
				HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().lockModuleList.Remove(_type);
				//通知主城有模块解锁
				HKSingletonMonoBehaviour<HKCityMainManager>.GetInstance().CheckByOpenModule(_type);
			}
		}
		openType.Clear();
		HKModuleOpenDataManager.IsShowOpenEffect = false;

		// Ends by sliding the side menu in, so the newly unlocked buttons are on screen.
		SetMenuToggle(true);
	}

	
	/// <summary>
	/// 跳转任务界面
	/// </summary>
	/// <param name="go"></param>
	private void OnMaskClick(GameObject go)
	{
		// Clicks on the mask are ignored while a slide is running; otherwise they open the task
		// progress window.
		if(tweening)
		{
			return;
		}

        HKSingletonMonoBehaviour<HKTaskManager>.GetInstance().OpenTaskProgressWindow();
	}

	#region HKGuideCommpant 实现部分....
	public void GuideProgress(HKGuideBaseData _baseData)
	{
		// Only guide step 1 is logged; all other steps pass through without action.
		if(_baseData != null && _baseData.sequence == 1)
		{
			HKDebug.LogOrange("引导第一步。。。。","HKDEBUG");
		}
	}
	
	public void GuideClear()
	{
		HKDebug.Log("引导完毕，处理后续事件","g","HKDEBUG");
	}

    public string GetInstanceName ()
    {
        // Returns the same full type name that Start passes to the guide manager's Register call.
        return this.GetType().FullName;
    }
	#endregion

}

/// <summary>
/// Plain record for one recruit result; type selects which fields matter: mercenBaseData for
/// mercen, itemId and itemNum for item.
/// </summary>
public class HKMercenAndItemModel
{
	public enum recruityType
	{
		mercen,
		item
	}
	public recruityType type;
	public HKMercenBaseData mercenBaseData;
	public int itemId;
	public int itemNum;
}
