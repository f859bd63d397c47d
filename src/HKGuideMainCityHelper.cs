/*
 * Answers the tutorial guide's questions about main-city screens for a given step, identified by
 * the model's id and subseq_index pair. For most steps it finds the matching window through
 * HKUIManager.GetWindow(..., false) and acts only when that window exists and is active. It then
 * returns the name of the object to highlight, sets a slider, switches a tab or opens the menu.
 * Some branches write their answer back into the model (anchor, tip text, highlight_parentName)
 * instead of returning it. One method tells the server that certain steps finish a guide.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Holds no state of its own; callers reach the single instance through GetInstance and read or
/// drive other singletons.
/// </summary>
public class HKGuideMainCityHelper: HKSingletonMonoBehaviour<HKGuideMainCityHelper>
{
    public HKGuideMainCityHelper()
    { }

    #region 新手引导与主城
    /// <summary>
    /// 引导操作
    /// </summary>
    public void GuideMainCity(HKGuideBaseData _baseData)
    {
    }

    /// <summary>
    /// Returns the name of the GameObject to highlight for this step, or null when the step has no
    /// special case or nothing suitable is found.
    /// </summary>
    public string GuideHighlightInMainCity(HKGuideBaseModel _baseData)
    {
        // Each branch matches one exact (id, subseq_index) pair, so at most one branch runs per
        // call.
        if (_baseData.id == 11 && _baseData.subseq_index == 5)
        {   //符文高亮
            // Checks rune slots 3 to 5 in order and returns the first slot with a non-zero inlaid
            // spell id. The texture index is the slot plus 3, so slot 4 gives "Texture_7". If all
            // three slots are 0, control falls through to the final null.
            for (int ii = 3; ii <= 5; ii++)
            {
                int equiped_rune = (int)HKSingletonMonoBehaviour<HKSpellNetData>.GetInstance().GetKeyInlaySpellId(ii);
                if (equiped_rune != 0)
                {
                    return "Texture_" + (ii + 3);
                }
            }
        }
        else if (_baseData.id == 12 && _baseData.subseq_index == 3)
        {   //签到任务高亮
            bool isFinished = HKSingletonMonoBehaviour<HKTaskDailyDataManager>.GetInstance().HasFinished(0);
            // Both outcomes anchor the tip on the left, but the finished state points at the
            // reward button and the unfinished state points at the go-to button, each with its own
            // tip text.
            if (isFinished)
            {
                _baseData.anchor = "Anchor_Left";
                _baseData.tip_font_i18n = HKI18NDefine.Translate_18;
                return "Buttonl-getReward";
            }
            else
            {
                _baseData.anchor = "Anchor_Left";
                _baseData.tip_font_i18n = HKI18NDefine.Translate_64;
                return "Button-goto";
            }
        }
        else if ((_baseData.id == 7 && _baseData.subseq_index == 3) || (_baseData.id == 27 && _baseData.subseq_index == 3))
        {
            //武器
            return FindWeaponEquip_highLight();
        }
        else if (_baseData.id == 44 && _baseData.subseq_index == 3)
        {
            //军衔
			GameObject nextWindow = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow(HKUIDefine.WindowType.PeerageWindow, false);
            
            // This branch returns only while the peerage window is open; otherwise it falls
            // through to the final null.
            if (nextWindow != null && nextWindow.activeSelf)
            {
                HKUIPeerageWindow mHKUIPeerageWindow = nextWindow.GetComponent<HKUIPeerageWindow>();

                // Asks for the unit two past the current level, so level 3 requests unit 5.
                GameObject shinLight = mHKUIPeerageWindow.GetRightUnit(HKSingletonMonoBehaviour<HKPeerageManager>.GetInstance().Data.currentLevel + 2);

                if (shinLight != null)
                {
                    return shinLight.name;
                }
                return null;
            }

          
        }
        else if (_baseData.id == 42 && _baseData.subseq_index == 4)
        {
            GameObject nextWindow = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow(HKUIDefine.WindowType.ShopWindow,false);
     
            if (nextWindow != null && nextWindow.activeSelf)
            {
                HKShopWindow mHKShopWindow = nextWindow.GetComponent<HKShopWindow>();
                // Picks the first shop entry whose item has equipment_position 11 and stores its
                // list index as a string, so index 2 gives "2". This branch still returns null, so
                // the caller must read highlight_parentName from the model.
                for (int i = 0; i < mHKShopWindow.sourceList.Count; i++)
                {
                    ShopItemModel mShopItemModel = mHKShopWindow.sourceList[i];
                    HKItemDataBase equipDateItem = HKSingletonMonoBehaviour<HKItemDataManager>.GetInstance().GetItemDataById(mShopItemModel.item_id);
                    if (equipDateItem.equipment_position == 11)
                    {
                        _baseData.highlight_parentName = i.ToString();
                        break;
                    }
                }
            }
        }
        else if (_baseData.id == 10 && _baseData.subseq_index == 3)
        {
            // Highlights the key given by the turn manager only when it is non-empty; an empty key
            // ends in null.
            string key = HKSingletonMonoBehaviour<HKTurnManager>.GetInstance().GetOneOpenButton();
            if (string.IsNullOrEmpty(key) == false)
            {
                return key;
            }

        }
        return null;
    }

    /// <summary>
    /// Sets the equipment tips window's progress slider for the current step, and only while that
    /// window is open.
    /// </summary>
    public void ByProgressValueShowUI_gameObject(HKGuideBaseModel _baseData)
    {
        // When a highlight object is already resolved, the slider value comes from that object's
        // transform, and the early return skips every fixed value below.
        if (_baseData.m_highlightObject != null)
        {
            GameObject equipTipsWindow = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow(HKUIDefine.WindowType.EquIpItemTipsWindow, false);

            if (equipTipsWindow != null && equipTipsWindow.activeSelf)
            {
                HKEquipItemTipsWindow mHKEquipItemTipsWindow = equipTipsWindow.GetComponent<HKEquipItemTipsWindow>();
                float _value = mHKEquipItemTipsWindow.GetPropertyControlValue(_baseData.m_highlightObject.transform);
                mHKEquipItemTipsWindow.SetProgressValue(_value);
            }
            return;
        }
        // Fixed slider values by step: 7/4 gives 0.32, 27/4 gives 0.82, 47/5 gives 1, 45/4 gives
        // 0.79 and 299/4 gives 1.
        if (_baseData.id == 7 && _baseData.subseq_index == 4)
        {
            GameObject equipTipsWindow = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow(HKUIDefine.WindowType.EquIpItemTipsWindow, false);

            if (equipTipsWindow != null && equipTipsWindow.activeSelf)
            {
                HKEquipItemTipsWindow mHKEquipItemTipsWindow = equipTipsWindow.GetComponent<HKEquipItemTipsWindow>();
                mHKEquipItemTipsWindow.SetProgressValue(0.32f);
            }
        }
        // A new if chain starts here, but the ids differ from the step above, so at most one fixed
        // value is applied.
        if (_baseData.id == 27 && _baseData.subseq_index == 4)
        {
            GameObject equipTipsWindow = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow(HKUIDefine.WindowType.EquIpItemTipsWindow, false);

            if (equipTipsWindow != null && equipTipsWindow.activeSelf)
            {
                HKEquipItemTipsWindow mHKEquipItemTipsWindow = equipTipsWindow.GetComponent<HKEquipItemTipsWindow>();
                mHKEquipItemTipsWindow.SetProgressValue(0.82f);
            }
        }
        else if (_baseData.id == 47 && _baseData.subseq_index == 5)
        {
            GameObject equipTipsWindow = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow(HKUIDefine.WindowType.EquIpItemTipsWindow, false);

            if (equipTipsWindow != null && equipTipsWindow.activeSelf)
            {
                HKEquipItemTipsWindow mHKEquipItemTipsWindow = equipTipsWindow.GetComponent<HKEquipItemTipsWindow>();
                mHKEquipItemTipsWindow.SetProgressValue(1);
            }
        }
        else if (_baseData.id == 45 && _baseData.subseq_index == 4)
        {
            GameObject equipTipsWindow = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow(HKUIDefine.WindowType.EquIpItemTipsWindow, false);

            if (equipTipsWindow != null && equipTipsWindow.activeSelf)
            {
                HKEquipItemTipsWindow mHKEquipItemTipsWindow = equipTipsWindow.GetComponent<HKEquipItemTipsWindow>();
                mHKEquipItemTipsWindow.SetProgressValue(0.79f);
            }
        }
        else if (_baseData.id == 299 && _baseData.subseq_index == 4)
        {
            GameObject equipTipsWindow = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow(HKUIDefine.WindowType.EquIpItemTipsWindow, false);

            if (equipTipsWindow != null && equipTipsWindow.activeSelf)
            {
                HKEquipItemTipsWindow mHKEquipItemTipsWindow = equipTipsWindow.GetComponent<HKEquipItemTipsWindow>();
                mHKEquipItemTipsWindow.SetProgressValue(1);
            }
        }
    }

    public void ChooseBagPage(HKGuideBaseModel _baseData)
    {
        // Only step 299/3 switches the bag tab; other steps leave the bag as it is.
        if (_baseData.id == 299 && _baseData.subseq_index == 3)
        {
            GameObject packWindow = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow(HKUIDefine.WindowType.BagWindow, false);

            if (packWindow != null && packWindow.activeSelf)
            {
                HKPackWindow mHKPackWindow = packWindow.GetComponent<HKPackWindow>();
                mHKPackWindow.ChangeTab(2);//默认打开第三个页
            }
        }
    }
    //开启主菜单
    public void OpenButtomMenuList(HKGuideBaseModel _baseDate)
    {
        string _name = _baseDate.highlight_name;
        // A highlight opens the menu only if its name exactly equals one of these entries;
        // List.Contains compares case-sensitively and includes spaces.
        List<string> target = new List<string>() { "Button - K - WorldBoss", "Button-J-MiShi", "Button-I-DiLao", "Button-H-JingjiChang", "Button-G-Tanxian", "Button-F-Group", "Button-E-ZhaoMu", "Button-D-YongBing", "Button-B-Skill", "Button-C-ShuangSheng", "Button-A-Bag", "Button-A-Mall" };
        if (!string.IsNullOrEmpty(_name) && target.Contains(_name))
        {
            GameObject mainCity = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow(HKUIDefine.WindowType.MenuWindow, false);
            if (mainCity != null && mainCity.activeSelf)
            {
                HKMenuWindow mHKMenuWindow = mainCity.GetComponent<HKMenuWindow>();
                // Turns on both the main and the top menu toggles.
                mHKMenuWindow.SetMenuToggle(true);
                mHKMenuWindow.SetMenuToggle_Top(true);
            }
        }

    }
    //获取人物第一套装备高亮部位
    public string FindFirstRoleEquip_hignLightName()
    {
        // Takes the first equipped item, uses its postion as the index into the equip window's
        // equips, and returns that view's name. Returns "0" when the window is missing or nothing
        // is equipped.
        List<HKItemDataL> myEquip = null;
        myEquip = HKSingletonMonoBehaviour<HKRoleItemManager>.GetInstance().getInBudyEquips();
        GameObject g = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow(HKUIDefine.WindowType.EquipWindow, false);
        if (g != null)
        {
            HKEquipWindow m = g.GetComponent<HKEquipWindow>();
            if (myEquip != null && myEquip.Count > 0)
            {
                HKItemDataL equipment = myEquip[0];
                HKEquipViewL eqpv = m.equips[equipment.postion];
                return eqpv.name;
            }
        }
        return "0";
    }
    //返回武器高亮部位
    public string FindWeaponEquip_highLight()
    {
        HKItemDataL itemRoleEquip = null;
        // When an item sits in position 1, the fixed name "body_wuqi" is returned. Otherwise it
        // falls back to the first equipped slot, which can be "0".
        itemRoleEquip =HKSingletonMonoBehaviour<HKRoleItemManager>.GetInstance().getItemByPostion(1);
        if (itemRoleEquip != null)
        {
            return "body_wuqi";
        }
        return FindFirstRoleEquip_hignLightName();
    }

    //判断是否打开主菜单
    public bool ShowOpenModel(string _commpantName)
    {
        // Returns true only when the name is exactly "HKMenuWindow", the menu window is open and
        // the static m_openModelNum is above zero.
        bool flag = _commpantName == "HKMenuWindow" ? true : false;
        GameObject g = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow(HKUIDefine.WindowType.MenuWindow, false);
        if (g != null && g.activeSelf && flag)
        {
            int i = HKMenuWindow.m_openModelNum;
            if (i > 0)
            {
                return true;
            }
        }
        return false;
    }

    //发送先结束引导
    public void SendFinishGuide(HKGuideBaseModel _baseModel)
    {
        // Each key is the id followed by subseq_index as decimal text, so id 4 with sub-step 4
        // gives "44" and id 170 with sub-step 3 gives "1703".
        List<string> target = new List<string>() { "44", "82", "132", "153", "157",
           "234", "164", "122", "173", "214", "283", "245", "223", "264",
            "274", "343", "334", "404", "414", "254", "423", "434",
            "475", "484", "1703", "2905", "442", "2993", "453", "463", "512" };
        // The guide id is looked up from the model id before the check, but the finish message is
        // sent only when the key matches.
        int _guideId = HKSingletonMonoBehaviour<HKTaskNoviceDataManager>.GetInstance().GetGuide_idByModelId(_baseModel.id);
        if (!string.IsNullOrEmpty(_baseModel.id.ToString() + _baseModel.subseq_index.ToString()) && target.Contains(_baseModel.id.ToString() + _baseModel.subseq_index.ToString()))
        {
            HKRequestManager.getInstance().sendMessageMarkIsFinish(_guideId);
        }
    }

    public bool GuideOfLieSha()
    {
        // Reads the guide manager's live state, so it returns true only while the next sequence is
        // 48 and the current sub-step is 4.
        if (HKSingletonMonoBehaviour<HKGuideManager>.GetInstance().m_nextSeq == 48&& HKSingletonMonoBehaviour<HKGuideManager>.GetInstance().m_currentSubSeq == 4)
        {
            return true;
        }
        return false;
    }
    #endregion
}
