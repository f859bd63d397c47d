/*
 * Sets up one mercenary slot in one of several display modes and reacts to clicks on it. Init
 * stores the type code and picks a mode: 2 shows an unlocked empty slot, 1 and 3 show an owned
 * mercenary from HKMercenBaseData with icon, element, grade, level and stars, 5 shows a "+" add
 * slot, and any other value shows a mercenary model under a lock label. OnClick branches on the
 * same stored type and reads the data Init cast and saved, so Init must run before the first
 * click.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// 用于四个界面复用
/// </summary>
public class HKChapterMercenItem : MonoBehaviour
{
    public UISprite m_lockDesBackGround;   //锁背景
    public GameObject m_mercenObject;   //佣兵对象
    public UISprite m_mercenIcon;   //佣兵icon
    public UISprite m_levelSprite;   //佣兵等级
    public UISprite m_gradeSprite;   //佣兵级别
    public GameObject m_unlockSprite;   //解锁Image
    public UISprite m_elementSprite; //元素
    public UISprite m_addFlag; //添加中间的+号

    public UILabel m_level; //等级
    public UIGrid m_grid;  //Grid
    public UILabel m_lockLabel;  //锁描述：x打通第n章
    /// <summary>
    /// Written by Init and read again by OnClick; codes 1 to 5 each have a branch, and any other
    /// code falls to the locked-model display and does nothing on click.
    /// </summary>
    public int m_itemType;  //item类型

    /// <summary>
    /// Filled only for types 1 and 3; OnClick cases 1 and 3 read its id.
    /// </summary>
    private HKMercenBaseData m_mercenBaseData;
    /// <summary>
    /// Filled only in Init's final branch; OnClick case 4 reads its id.
    /// </summary>
    private HKMercenModel m_mercenModel;

    //存储的灰色星星
    public List<UISprite> m_starItemList = new List<UISprite>();

    /// <summary>
    /// _object must be HKMercenBaseData for types 1 and 3 and HKMercenModel for the final branch,
    /// otherwise the cast throws InvalidCastException; types 2 and 5 ignore it.
    /// </summary>
    public void Init(object _object, int _type)
    {
        m_itemType = _type;

        // The optional overlays are hidden first so a reused item does not keep them from an
        // earlier mode; type 5 and the final branch later use m_addFlag or the lock widgets
        // without a null check, so those modes need them assigned.
        if (m_addFlag != null)
        {
              m_addFlag.gameObject.SetActive(false);
        }

        if (m_lockLabel != null)
        {
            m_lockLabel.gameObject.SetActive(false);
        }

        if (m_lockDesBackGround!=null)
        {
            m_lockDesBackGround.gameObject.SetActive(false);
        }

        if (m_itemType == 2)
        {
            m_mercenObject.SetActive(false);
            m_unlockSprite.SetActive(true);
            m_elementSprite.gameObject.SetActive(false);
            m_mercenIcon.gameObject.SetActive(false);

            // Slots without a mercenary use grade image 1 as a plain frame.
            m_levelSprite.spriteName = HKItemDefine.getGradeImg(1);
        }
        //1 用于进入界面查看已经拥有的佣兵,3 用于出战进入的界面查看所有已经拥有的佣兵
        else if (m_itemType == 1 || _type == 3)
        {
            m_mercenBaseData = (HKMercenBaseData)_object;
            m_mercenObject.SetActive(true);
            m_mercenIcon.gameObject.SetActive(true);
            m_elementSprite.gameObject.SetActive(true);
            m_unlockSprite.SetActive(false);
            HKMercenModel model = m_mercenBaseData.model;

            //Icon名
            HKIconManager.SetImage(m_mercenIcon, HKAtlasDefine.MERCEN_ICON, model.icon);

            //元素名
            HKSpriteDefine.HKElementDefine eD = (HKSpriteDefine.HKElementDefine)model.element;

            string iconName = HKIconDefine.GetIconNameByElement(eD);

            HKIconManager.SetImage(m_elementSprite, HKAtlasDefine.COMMON_ICON, iconName);

            //品阶表
            m_levelSprite.spriteName = HKItemDefine.getGradeImg((byte)model.grade);
            //等级label
            m_level.text = m_mercenBaseData.level.ToString();

            //职业前的装饰icon
            m_gradeSprite.spriteName = HKItemDefine.GetMercenGradeIcon((byte)model.grade);

            //将需要显示的灰色星星放到grid中，并Reposition
            for (int i = 0; i < m_starItemList.Count; i++)
            {
                UISprite star = m_starItemList[i];
                //需要显示的灰色星星
                if (i < m_mercenBaseData.starServer)
                {
                    star.gameObject.SetActive(true);
                    star.transform.parent = m_grid.transform;
                }
                //不需要显示的策划星星
                else
                {
                    star.gameObject.SetActive(false);

                    star.transform.parent = m_grid.transform.parent;
                }
            }

            // Repositioning after the reparenting makes the layout follow the new set of children.
            m_grid.Reposition();

        }
        else if (m_itemType == 5)
        {
            m_elementSprite.gameObject.SetActive(false);
            m_mercenIcon.gameObject.SetActive(false);

            m_unlockSprite.SetActive(false);
            m_mercenObject.SetActive(false);

            // The add flag is shown here without a null check, unlike the reset at the top.
            m_addFlag.gameObject.SetActive(true);

            m_levelSprite.spriteName = HKItemDefine.getGradeImg(1);
        }
        else
        {
            // Reached for type 4 and any code not handled above; it shows the model's icon and
            // element but uses frame 1 and covers the slot with the lock background and the
            // Instance_Mercen23 text.
            m_mercenModel = (HKMercenModel)_object;
            m_mercenObject.SetActive(false);
            m_unlockSprite.SetActive(false);

            m_mercenIcon.gameObject.SetActive(true);
            HKIconManager.SetImage(m_mercenIcon, HKAtlasDefine.MERCEN_ICON, m_mercenModel.icon);

            m_elementSprite.gameObject.SetActive(true);
            //元素名
            HKSpriteDefine.HKElementDefine eD = (HKSpriteDefine.HKElementDefine)m_mercenModel.element;
            string iconName = HKIconDefine.GetIconNameByElement(eD);
            HKIconManager.SetImage(m_elementSprite, HKAtlasDefine.COMMON_ICON, iconName);

            m_levelSprite.spriteName = HKItemDefine.getGradeImg(1);

            m_lockDesBackGround.gameObject.SetActive(true);
            m_lockLabel.gameObject.SetActive(true);

            m_lockLabel.text = HKI18NDefine.Instance_Mercen23;
        }
    }

    /// <summary>
    /// Invoked by NGUI's click message; type 2 deliberately does nothing.
    /// </summary>
    private void OnClick()
    {
        switch (m_itemType)
        {
            case 1:
                // Type 1 only announces which mercenary was picked; listeners of
                // ChooseMercenUIEvent act on the id.
                HKEventSystem.getInstance().broadcastEvent((int)HKEventSystem.Event_Type.ChooseMercenUIEvent, m_mercenBaseData.id);
                break;
            case 2:
                break;
            case 3:
                int positionNum = HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().PositionNum;
                Dictionary<int, int> dic = HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().m_indexDic;
                // When the filled entry count equals PositionNum a tip is shown and nothing is
                // sent.
                if (positionNum == dic.Count)
                {
                    HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg(HKI18NDefine.Instance_Mercen14, false);
                    return;
                }
                // Requests the next 1-based index after the filled entries; for example
                // PositionNum 3 with 1 entry sends index 2. If the dictionary somehow holds more
                // entries than PositionNum, neither branch runs.
                if (dic.Count < positionNum)
                {
                    HKAudio.Play("Sound_UI_Mercen_SetFight", 1);
                    HKRequestManager.getInstance().MercenIndex(m_mercenBaseData.id, dic.Count + 1);
                }
                break;
            case 4:
                // Looks up the item linked to the model id, then fetches the item again by its own
                // id from the same manager before opening the item-source window with WorldMap as
                // the origin.
                HKItemDataBase item = HKSingletonMonoBehaviour<HKItemDataManager>.GetInstance().GetMercenHunByMercenId(m_mercenModel.id);//查看佣兵图鉴中的佣兵的详细信息
                 GameObject go = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.ItemFromWindow, false);
                HKUIItemFromWindow ick = go.GetComponent<HKUIItemFromWindow>();
                HKItemDataBase newItem = HKSingletonMonoBehaviour<HKItemDataManager>.GetInstance().GetItemDataById(item.id);
                HKUIItemFromWindow.FromType fromType = HKUIItemFromWindow.FromType.Normal;
                
                ick.Init(newItem, HKUIDefine.WindowType.WorldMap, fromType, false, 0);
                break;
            case 5:
                // The add slot only shows the Instance_Mercen15 tip.
                HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg(HKI18NDefine.Instance_Mercen15, false);
                break;
        }
    }
}
