/*
 * Collects short hint texts per game module and, while any are pending, shows one of them as a
 * bubble beside that module's menu button about every 30 seconds. AddTipsByType fills the
 * per-module lists and starts the CountDown coroutine. When the countdown ends, ShowTips picks a
 * random module and text, finds the button and its parent window, hands them to the tips layer and
 * restarts the countdown, so the loop runs until the lists empty. The other ShowTips overload
 * shows caller-supplied bubbles, limited per ModelBubbleTipsType to one every 1800 seconds by
 * VerifyIsShowBubble.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class HKMenuButtonTipsManager : HKSingletonMonoBehaviour<HKMenuButtonTipsManager>
{
    public enum ModelBubbleTipsType
    {
        None=0,
        MercenHun=1,
        GuildShop=2,
        JingJiChangShop=3,
    }

    public enum TipsDirection
    {
        None,
        Left,
        Right,
    }
    private const float m_intervalTime=30f;   //主界面叹号气泡显示间隔为30秒
    private const float modelIntervalTime=1800f;//纯tips气泡显示间隔时间为30分钟
    /// <summary>
    /// Seconds left in the running countdown; above zero means a countdown is active. CountDown
    /// starts it at 30 and lets it run below zero, so it stays negative after the loop ends until
    /// the next countdown starts.
    /// </summary>
    private float m_surplusTime;
    /// <summary>
    /// Pending hint texts per module. RemoveTipsByType drops a key once its list empties, so every
    /// key keeps at least one text for ShowTips to index.
    /// </summary>
    private Dictionary<HKModuleDefine.moduleType,List<string>> m_moduleTypeDic=new Dictionary<HKModuleDefine.moduleType, List<string>>();
    public HKMenuButtonTipsLayer m_menuButtonTipsLayer;

    /// <summary>
    /// Modules whose bubble uses TipsDirection.Left; tempRightButtonControls gives Right, and any
    /// other module gets None.
    /// </summary>
    private List<HKModuleDefine.moduleType> tempLeftButtonControls=new List<HKModuleDefine.moduleType>(){
        HKModuleDefine.moduleType.FriendsLists,
        HKModuleDefine.moduleType.MoreStrong
    }; 
    private List<HKModuleDefine.moduleType> tempRightButtonControls=new List<HKModuleDefine.moduleType>(){HKModuleDefine.moduleType.worldMap}; 

    private Dictionary<ModelBubbleTipsType,DateTime> modelBubbleDic=new Dictionary<ModelBubbleTipsType, DateTime>();

    /// <summary>
    /// 添加tips
    /// </summary>
    public void AddTipsByType(HKModuleDefine.moduleType _moduleType,string _des)
    {
        // Hints for modules that are not open yet are dropped, not queued.
        if(!HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen(_moduleType))
            return;
        
        List<string> desList;
        if(m_moduleTypeDic.TryGetValue(_moduleType,out desList))
        {
            // Each text is kept once per module, so repeated calls do not bias the random pick.
            if(!desList.Contains(_des))
                desList.Add(_des);
        }
        else
        {
            desList=new List<string>();
            desList.Add(_des);
            m_moduleTypeDic.Add(_moduleType,desList);
        }
        // Zero or below means no countdown is running, so the first hint added starts the display
        // loop.
        if(m_surplusTime<=0)
        {
            StartCoroutine(CountDown());
        }
    }

    /// <summary>
    /// 移除tips
    /// </summary>
    public void RemoveTipsByType(HKModuleDefine.moduleType _moduleType, string _des=null)
    {
        List<string> desList;
        if(m_moduleTypeDic.TryGetValue(_moduleType,out desList))
        {
            if(_des==null)
            {
                m_moduleTypeDic.Remove(_moduleType);
            }
            else
            {
                if(desList.Contains(_des))
                {
                    desList.Remove(_des);
                    // Dropping the key when its list empties keeps ShowTips from picking a module
                    // with nothing to show.
                    if(desList.Count==0)
                        m_moduleTypeDic.Remove(_moduleType);
                }
            }
        }
    }

    /// <summary>
    /// 能否显示气泡
    /// </summary>
    private bool CanShowTips()
    {
        //条件1：是否在主城
        if(!HKApplicationEvent.InCity())
            return false;
        //条件2：是否可以显示操纵杆
        if (!HKSingletonMonoBehaviour<HKJoystickManager>.GetInstance().isOpen())
            return false;
        return true;
    }

    /// <summary>
    /// 获取Tips对象
    /// </summary>
    public void GetMenuButtonTipsObj()
    {
        if(m_menuButtonTipsLayer==null)
        {
            GameObject obj=HKResLoad.GetInstance().Load("MenuButtonTips",true,AssetBundleType.Prefab, "HKUI/Prefab/MenuButtonTips",true) as GameObject;
            // Placed at x = 5000 on load; each ShowTips call passes the layer the parent window
            // and the button to show against.
            obj.transform.position=new Vector3(5000f,0,0);
            m_menuButtonTipsLayer=obj.GetComponent<HKMenuButtonTipsLayer>();
        }
    }

    /// <summary>
    /// 显示MenuButton气泡
    /// </summary>
    public void ShowTips()
    {
        // A countdown is still running, and it will call back here when it ends.
        if(m_surplusTime>0)
            return;

        bool canShowTips=CanShowTips();
        // Outside the main city, or with the joystick closed, the hint is skipped and another
        // 30-second wait begins, so the check repeats until showing is allowed.
        if(!canShowTips)
        {
            StartCoroutine(CountDown());
            return;
        }

        HKModuleDefine.moduleType[] moduleArray= m_moduleTypeDic.Keys.ToArray();
        // Random.Range with int arguments excludes the upper bound, so with 3 modules the index is
        // 0, 1 or 2.
        int index=UnityEngine.Random.Range(0,moduleArray.Length);

        HKModuleDefine.moduleType curModuleType=moduleArray[index];
        string tempDes=string.Empty;

        List<string> desList=m_moduleTypeDic[curModuleType];
        int desIndex=UnityEngine.Random.Range(0,desList.Count);
        tempDes=desList[desIndex];

        GetMenuButtonTipsObj();

        // The menu window if it is active and has a button for the module, otherwise the active
        // main city window, otherwise null.
        GameObject sceneObject=GetParentObject(curModuleType);

        GameObject tempButtonObj=null;
        // The world map button sits on the main city window rather than in the menu button
        // dictionary. For other modules, an inactive button leaves tempButtonObj null, and it is
        // passed on as null.
        switch (curModuleType)
        {
            case HKModuleDefine.moduleType.worldMap:
                GameObject mainCityObj=HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow(HKUIDefine.WindowType.MainCity);
                if (mainCityObj != null && mainCityObj.activeSelf)
                {
                    HKCityMainWindowLayer cityWindowLayer=mainCityObj.GetComponent<HKCityMainWindowLayer>();
                    if(cityWindowLayer!=null)
                    {
                        tempButtonObj=cityWindowLayer.m_worldMapButton;
                    }
                }
                break;
            default:
                HKMenuButtonControl buttonControl=GetMenuButtonObject(curModuleType);
                if (buttonControl != null && buttonControl.gameObject.activeSelf)
                {
                    tempButtonObj=buttonControl.gameObject;
                }
                break;
        }

        TipsDirection tipsDirection=TipsDirection.None;
        if(tempLeftButtonControls.Contains(curModuleType))
        {
            tipsDirection=TipsDirection.Left;
        }
        else if(tempRightButtonControls.Contains(curModuleType))
        {
            tipsDirection=TipsDirection.Right;
        }

        m_menuButtonTipsLayer.ShowTips(sceneObject,tempButtonObj,tipsDirection,tempDes);

        // Each shown hint schedules the next one 30 seconds later.
        StartCoroutine(CountDown());
    }

    /// <summary>
    /// 开始显示气泡
    /// </summary>
    public void StartShowTip()
    {
        // Restarts the loop when hints are waiting but no countdown is active, such as after a
        // countdown ended with nothing to show.
        if(m_moduleTypeDic.Count>0&&m_surplusTime<=0)
        {
            StartCoroutine(CountDown());
        }
    }

    private IEnumerator CountDown()
    {
        m_surplusTime=m_intervalTime;
        // Yielding 0 waits one frame, so deltaTime is subtracted once per frame; at 60 fps that
        // takes about 1800 frames.
        while(m_surplusTime>=0)
        {
            yield return 0;
            m_surplusTime-=Time.deltaTime;
        }

        HKDebug.Log("30秒倒计时结束............");
        // If the lists emptied during the wait, the loop stops here until AddTipsByType or
        // StartShowTip starts it again.
        if(m_moduleTypeDic.Count>0)
        {
            ShowTips();
        }
    }


    /// <summary>
    /// Checks the active menu window's button dictionary first, then the main city's friends list
    /// and more-strong buttons. Returns null if neither window is active or no button matches.
    /// </summary>
    private HKMenuButtonControl GetMenuButtonObject(HKModuleDefine.moduleType _moduleType)
    {
        GameObject menuWindowObj = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow(HKUIDefine.WindowType.MenuWindow);
        if (menuWindowObj != null && menuWindowObj.activeSelf)
        {
            HKMenuWindow menuWindowLayer=menuWindowObj.GetComponent<HKMenuWindow>();
            HKMenuButtonControl control;
            if(menuWindowLayer!=null&&menuWindowLayer.menuBtnDict.TryGetValue(_moduleType,out control))
            {
                return control;
            }
        }
        GameObject mainCityObj=HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow(HKUIDefine.WindowType.MainCity);
        if (mainCityObj != null && mainCityObj.activeSelf)
        {
            HKCityMainWindowLayer cityWindowLayer=mainCityObj.GetComponent<HKCityMainWindowLayer>();
            if(cityWindowLayer!=null)
            {
                if(cityWindowLayer.m_friendsListBtn.moduleType==_moduleType)
                {
                    return cityWindowLayer.m_friendsListBtn;
                }
                else if(cityWindowLayer.m_moreStrongButton.moduleType==_moduleType)
                {
                    return cityWindowLayer.m_moreStrongButton;
                }
            }
        }
        return null;
    }

    /// <summary>
    /// Unlike GetMenuButtonObject, this returns any active main city window even if it has no
    /// button for the module.
    /// </summary>
    private GameObject GetParentObject(HKModuleDefine.moduleType _moduleType)
    {
        GameObject menuWindowObj = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow(HKUIDefine.WindowType.MenuWindow);
        if (menuWindowObj != null && menuWindowObj.activeSelf)
        {
            HKMenuWindow menuWindowLayer=menuWindowObj.GetComponent<HKMenuWindow>();
            HKMenuButtonControl control;
            if(menuWindowLayer!=null&&menuWindowLayer.menuBtnDict.TryGetValue(_moduleType,out control))
            {
                return menuWindowObj;
            }
        }

        GameObject mainCityObj=HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow(HKUIDefine.WindowType.MainCity);
        if (mainCityObj != null && mainCityObj.activeSelf)
        {
            return mainCityObj;
        }

        return null;
    }


    /// <summary>
    /// 显示气泡
    /// </summary>
    /// <param name="_modelBubbleTipsType">气泡显示类型 区分气泡可请参照ModelBubbleTipsType</param>
    public void ShowTips(ModelBubbleTipsType _modelBubbleTipsType, GameObject _parentObj,GameObject _showObj,TipsDirection _tipsDirection,string _tempDes,bool isVerifyCD=true)
    {
        //条件1：检查气泡显示是否和其他气泡冲突  间隔时间一致30分钟
        bool isShow = !isVerifyCD || (isVerifyCD && VerifyIsShowBubble(_modelBubbleTipsType));

        // With isVerifyCD false, the cooldown is neither checked nor stamped, so such a show does
        // not delay the next checked one.
        if(isShow)
        {
            GetMenuButtonTipsObj();
            
            m_menuButtonTipsLayer.ShowTips(_parentObj,_showObj,_tipsDirection,_tempDes);
        }
    }

    /// <summary>
    /// 关闭Tips显示
    /// </summary>
    public void CloseShowTips()
    {
        // Only hides the GameObject; the loaded layer stays in m_menuButtonTipsLayer and is
        // reused.
        if (null!=m_menuButtonTipsLayer)
        {
            m_menuButtonTipsLayer.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// 验证是否显示气泡 间隔时间一致为30分钟
    /// </summary>
    public bool VerifyIsShowBubble(ModelBubbleTipsType _modelBubbleTipsType)
    {
        // None never passes the cooldown, so a bubble of that type shows only with isVerifyCD
        // false.
        if (_modelBubbleTipsType == ModelBubbleTipsType.None)
        {
            return false;
        }

        if (!modelBubbleDic.ContainsKey(_modelBubbleTipsType))
        {
            modelBubbleDic.Add(_modelBubbleTipsType,DateTime.Now);
            return true;
        }
        else
        {
            DateTime dateTime=this.modelBubbleDic[_modelBubbleTipsType];
            // A stored time in the future, as when the system clock moves back, is treated as
            // expired and replaced with now.
            if (dateTime > DateTime.Now)
            {
               modelBubbleDic[_modelBubbleTipsType]=DateTime.Now;
               return true;
            }
            else
            {
                var Timesp = System.DateTime.Now - dateTime;
                double sec = Timesp.TotalSeconds;
                // Example: asked 1200 seconds after the last show gives false; asked at 1860
                // seconds gives true and restamps, so the next 1800-second window starts here.
                if (sec > modelIntervalTime)
                {
                    modelBubbleDic[_modelBubbleTipsType]=DateTime.Now;
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }
    }
}
