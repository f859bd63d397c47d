/*
 * Window that shows which element a stage recommends, lets the hero switch to it, and lists
 * mercenary slots and recommended mercenaries of that element. One of the two InitWithLayer
 * overloads must run first. Both set m_elementDefine, then RefreshLayer redraws the
 * current-element icon, the element tabs, the slot row and the recommendation grid from singleton
 * managers. Start wires the buttons once. Clicks on locked element tabs or slots open unlock
 * panels built from turn-manager and string data. Only the instance-id overload leaves
 * m_instanceId above zero, and StartBattle uses that to decide whether to broadcast the teleport
 * event.
 */
using System.Collections.Generic;
using Utilities;
using UnityEngine;

public class HKTuiJinMercenBattleWindow : HKUIWindowBase
{

    public UISprite m_currntElementSprite;
    public UIButton m_changeElement;
    public UISprite m_tuijianElement;
    public UISprite m_tuijianElement2;
    public List<HKChapterElementItem> m_elementList = new List<HKChapterElementItem>();
    /// <summary>
    /// Fixed slot widgets: position i in this list is slot key i + 1 in the mercenary net data's
    /// index dictionary, and i also picks the entry of the two per-slot arrays below.
    /// </summary>
    public List<HKChapterMercenItem> m_currnetMercenaryList = new List<HKChapterMercenItem>();
    public UIButton m_enterInstnaceButton;
    public UIButton m_backGroundButton;
    public UIGrid m_mercenItemList;
    public GameObject m_mercenItemModel;
    /// <summary>
    /// Pool of recommendation items under m_mercenItemList. RefreshTuiJianMercenList reuses entries
    /// in order and appends new clones of m_mercenItemModel when it runs out; it never removes any.
    /// </summary>
    public List<HKChapterMercenItem> m_tuijianMercenList = new List<HKChapterMercenItem>();
    public GameObject m_elementUnlcokLayer;
    public UIButton m_closeElementUnlockLayer;
    public UILabel m_unlockElementDes;
    public GameObject m_mercenIndexUnlcokLayer;
    public UIButton m_closeMercenIndexUnlockLayer;
    public UILabel m_unlockMercenIndexDes;
    public UIButton m_enterInstance;
    /// <summary>
    /// Zero means no stage is attached (element-only mode), so StartBattle does nothing.
    /// </summary>
    private int m_instanceId;
    public HKSpriteDefine.HKElementDefine m_elementDefine;
    public UILabel m_label1;
    public UILabel m_label2;
    public UILabel m_label3;
    public UILabel m_label4;
    public UILabel m_label5;
    public UILabel m_label6;
    public UILabel m_label7;
    public UILabel m_label8;
    public UILabel m_label9;
    public UILabel m_label10;
    public UILabel m_label11;
    public UILabel m_label12;
    public UILabel m_tuijianElemetLabel;
    /// <summary>
    /// Per-slot figures substituted into the unlock text in ClickMercenIndex. They are indexed by
    /// slot position, so each slot in m_currnetMercenaryList needs an entry here.
    /// </summary>
    private int[] buyPositonForDiamond = new int[] { 0, 50, 100 };
    private int[] openPositonForGrade = new int[] { 0, 20, 40 };
    /// <summary>
    /// Maps each of the six elements to its recommendation caption. RefreshLayer indexes it
    /// directly, so an element outside these keys throws KeyNotFoundException.
    /// </summary>
    private Dictionary<HKSpriteDefine.HKElementDefine, string> m_elementLabelDes = new Dictionary<HKSpriteDefine.HKElementDefine, string>() {
		{HKSpriteDefine.HKElementDefine.Fire,HKI18NDefine.Instance_Mercen25},
		{HKSpriteDefine.HKElementDefine.Ice,HKI18NDefine.Instance_Mercen24},
		{HKSpriteDefine.HKElementDefine.Wind,HKI18NDefine.Instance_Mercen26},
		{HKSpriteDefine.HKElementDefine.Poison,HKI18NDefine.Instance_Mercen28},
		{HKSpriteDefine.HKElementDefine.Light,HKI18NDefine.Instance_Mercen29},
		{HKSpriteDefine.HKElementDefine.Thunder,HKI18NDefine.Instance_Mercen27},
	};

    public override void OnOpen()
    {
        base.OnOpen();
    }

    /// <summary>
    /// Unity runs Start once per component, so these handlers are added once. The element and slot
    /// widgets get UIEventListener callbacks that receive the clicked GameObject.
    /// </summary>
    public void Start()
    {
        EventDelegate.Add(m_backGroundButton.onClick, CloseLayer);
        EventDelegate.Add(m_changeElement.onClick, ChangeElement);
        EventDelegate.Add(m_closeElementUnlockLayer.onClick, CloseElementUnlockLayer);
        EventDelegate.Add(m_closeMercenIndexUnlockLayer.onClick, CloseMercenIndexUnlockLayer);
        EventDelegate.Add(m_enterInstance.onClick, StartBattle);

		for (int i = 0; i < m_elementList.Count; i++) 
		{
			HKChapterElementItem element = m_elementList[i];
			UIEventListener.Get(element.gameObject).onClick += ClickElementItem;
		}


        for (int i = 0; i < m_currnetMercenaryList.Count; i++)
        {
            HKChapterMercenItem item = m_currnetMercenaryList[i];
            UIEventListener.Get(item.gameObject).onClick += ClickMercenIndex;
        }
        SetLabelI18n();
    }

    public void OnEnable()
    {
    }

    public void InitWithLayer(int _instanceId)
    {
        m_instanceId = _instanceId;
        HKInstanceModel model = HKSingletonMonoBehaviour<HKInstanceModelManager>.GetInstance().GetInstanceModelById(m_instanceId);
        // The stage's instance model points to a defence config whose integer element becomes the
        // recommended element, cast straight to HKElementDefine.
        HKInstanceConfig _instanceConfig = HKSingletonMonoBehaviour<HKInstanceConfigManager>.GetInstance().GetDataById(model.defence_instance_config_id);
        m_elementDefine = (HKSpriteDefine.HKElementDefine)_instanceConfig.element;
        m_enterInstance.gameObject.SetActive(true);
        RefreshLayer();
    }

    public void InitWithLayer(HKSpriteDefine.HKElementDefine _element)
    {
        // Clearing the id keeps StartBattle from firing for a window opened only to show an
        // element; the enter button is hidden to match.
        m_instanceId = 0;
        m_elementDefine = _element;
        m_enterInstance.gameObject.SetActive(false);
        RefreshLayer();
    }

    public void RefreshLayer()
    {
        // The hero's stored element is a player-state value, so it is converted to an element
        // before the icon is picked. The recommended icon is drawn on two sprites, then the three
        // sub-refreshes run in order.
        HKSpriteData heroData = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data;
        HKSpriteDefine.HKElementDefine currentElement = HKSpriteDefine.GetElmentByPlayerState((HKSpriteDefine.HKPlayerState)heroData.m_element);
        m_currntElementSprite.spriteName = HKIconDefine.GetIconNameByElement(currentElement);
        string spriteName = HKIconDefine.GetIconNameByElement(m_elementDefine);
        HKIconManager.SetImage(m_tuijianElement, HKAtlasDefine.COMMON_ICON, spriteName);
        HKIconManager.SetImage(m_tuijianElement2, HKAtlasDefine.COMMON_ICON, spriteName);
		m_tuijianElemetLabel.text = m_elementLabelDes[m_elementDefine];
        RefreElement();
        RefreshMercenIndex();
        RefreshTuiJianMercenList();
    }

    public void RefreshMercenIndex()
    {
        // Slots are keyed from 1 in m_indexDic, and PositionNum is compared against the 1-based
        // slot number. Example with PositionNum 2, three slots and indexDic {1: 101}: slot 0 gets
        // mercenary 101 with mode 1. Slot 1 is empty but within the count (2 < 2 is false) and
        // gets mode 5. Slot 2 is beyond it (2 < 3) and gets mode 2.
        Dictionary<int, int> indexDic = HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().m_indexDic;
        int num = HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().PositionNum;
        for (int i = 0; i < m_currnetMercenaryList.Count; i++)
        {
            HKChapterMercenItem item = m_currnetMercenaryList[i];
            if (indexDic.ContainsKey(i + 1))
            {
                HKMercenBaseData data = HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().GetMercenBaseDataById(indexDic[i + 1]);
                item.Init(data, 1);
            }
            else
            {
                if (num < i + 1)
                {
                    item.Init(null, 2);
                }
                else
                {
                    item.Init(null, 5);
                }
            }
        }
    }

    public void RefreElement()
    {
        // Every tab's flag is hidden before the match check, so only the tab whose element equals
        // m_elementDefine by integer value shows the recommendation text. Locked tabs show the
        // lock background and text; open ones hide both.
        var turnedItems = HKSingletonMonoBehaviour<HKTurnManager>.GetInstance().data.turnedItems;
        for (int i = 0; i < m_elementList.Count; i++)
        {
            var element = m_elementList[i];
            UILabel m_lockDes = element.m_lockDes;
            UILabel m_tuijianFlag = element.m_tuijianFlag;
            UISprite m_lockBackGround = element.m_lockBackGround;
            var item = turnedItems[element.element];
            m_tuijianFlag.gameObject.SetActive(false);
            if (item.IsOpen)
            {
                m_lockDes.gameObject.SetActive(false);
                m_lockBackGround.gameObject.SetActive(false);
            }
            else
            {
                m_lockBackGround.gameObject.SetActive(true);
                m_lockDes.text = HKI18NDefine.Instance_Mercen21;
                m_lockDes.gameObject.SetActive(true);
            }
            if ((int)m_elementDefine == (int)element.element)
            {
                m_tuijianFlag.gameObject.SetActive(true);
                m_tuijianFlag.text = HKI18NDefine.Instance_Mercen22;
            }
        }
    }

    private void ChangeElement()
    {
        // Switching is refused with a tip when the hero already has the recommended element.
        // Otherwise the request is sent with the element converted back to a player-state byte,
        // and the icon and tip update at once without waiting for a reply.
        HKSpriteData heroData = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data;
        HKSpriteDefine.HKElementDefine currentElement = HKSpriteDefine.GetElmentByPlayerState((HKSpriteDefine.HKPlayerState)heroData.m_element);
        if (currentElement == m_elementDefine) //已经是当前属性
        {
            HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg(HKI18NDefine.Instance_Mercen13);
            return;
        }
        HKRequestManager.getInstance().ReqChangeElement((byte)HKSpriteDefine.GetPlayerStatebyElment(m_elementDefine));
        m_currntElementSprite.spriteName = HKIconDefine.GetIconNameByElement(m_elementDefine);
        var _content = string.Format(HKI18NDefine.Instance_Mercen16, HKI18NDefine.ELEMENT_NAMES[m_elementDefine]);
        HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg(_content);
    }

    public void RefreshTuiJianMercenList()
    {
        // All pooled items are hidden first and only the ones reused below are reactivated, so
        // leftovers from a longer previous list stay hidden.
        for (int i = 0; i < m_tuijianMercenList.Count; i++)
        {
            HKChapterMercenItem item = m_tuijianMercenList[i];
            if (item != null)
            {
                item.gameObject.SetActive(false);
            }
        }

        // n counts items filled so far and is shared by both passes, so owned mercenaries come
        // first and unowned models follow in the same pool order; items are named from it, e.g. n
        // = 2 gives item_102.
        int n = 0;
        List<HKMercenBaseData> netDataList = HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().m_mercenNetData;
        Dictionary<int, int> indexDic = HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().m_indexDic;

        // First pass: owned mercenaries of the recommended element that are not assigned to any
        // slot (their id is absent from m_indexDic's values) are shown with mode 3.
        for (int i = 0; i < netDataList.Count; i++)
        {
            HKMercenBaseData netData = netDataList[i];
            HKMercenModel model = netData.model;
            HKSpriteDefine.HKElementDefine element = (HKSpriteDefine.HKElementDefine)model.element;
            if (element == m_elementDefine)
            {
                bool hasSearch = false;
                foreach (int value in indexDic.Values)
                {
                    if (netData.id == value)
                    {
                        hasSearch = true;
                    }
                }

                if (hasSearch)
                {
                    continue;
                }

                HKChapterMercenItem item = null;
                if (n < m_tuijianMercenList.Count)
                {
                    item = m_tuijianMercenList[n];
                }
                else
                {
                    // When the pool is exhausted, a clone of the template is parented to the grid
                    // at unit scale and kept in the pool for later refreshes.
                    GameObject gameObject = Instantiate(m_mercenItemModel) as GameObject;
                    gameObject.transform.parent = m_mercenItemList.transform;
                    gameObject.transform.localScale = Vector3.one;
                    item = gameObject.GetComponent<HKChapterMercenItem>();
                    m_tuijianMercenList.Add(item);
                }
                item.gameObject.SetActive(true);
                item.gameObject.name = "item_10" + n;
                item.Init(netData, 3);
                n++;
            }
        }

        // Second pass: every model of the recommended element whose id matches no owned
        // mercenary's configId is shown with mode 4. A kind that is already owned never appears
        // here, even when its owned copy sits in a slot and was skipped above.
        Dictionary<int, HKMercenModel> dictionary = HKSingletonMonoBehaviour<HKMercenModelManager>.GetInstance().m_mercenOfAllKind;
        foreach (int id in dictionary.Keys)
        {
            HKMercenModel model = dictionary[id];
            HKSpriteDefine.HKElementDefine element = (HKSpriteDefine.HKElementDefine)model.element;
            if (element != m_elementDefine)
            {
                continue;
            }
            bool hasLearn = false;
            foreach (HKMercenBaseData netData in netDataList)
            {
                if (id == netData.configId)
                {
                    hasLearn = true;
                    break;
                }
            }
            if (hasLearn == false)
            {
                HKChapterMercenItem item = null;
                if (n < m_tuijianMercenList.Count)
                {
                    item = m_tuijianMercenList[n];
                }
                else
                {
                    GameObject gameObject = Instantiate(m_mercenItemModel) as GameObject;
                    gameObject.gameObject.SetActive(true);
                    gameObject.transform.parent = m_mercenItemList.transform;
                    gameObject.transform.localScale = Vector3.one;
                    item = gameObject.GetComponent<HKChapterMercenItem>();
                    m_tuijianMercenList.Add(item);
                }
                item.gameObject.SetActive(true);
                item.gameObject.name = "item_10" + n;
                item.Init(dictionary[id], 4);
                n++;
            }
            m_mercenItemList.Reposition();
        }
    }

    private void CloseElementUnlockLayer()
    {
        m_elementUnlcokLayer.SetActive(false);
    }

    private void CloseMercenIndexUnlockLayer()
    {
        m_mercenIndexUnlcokLayer.SetActive(false);
    }

    private void ClickElementItem(GameObject _object)
    {
        // The tab's element value is cast to a player state to key turnedItems. A form that is
        // already open needs no unlock, so the click is ignored.
        HKChapterElementItem item = _object.GetComponent<HKChapterElementItem>();
        int element = (int)item.element;
        HKSpriteDefine.HKPlayerState hkState = (HKSpriteDefine.HKPlayerState)element;
        var turnedItems = HKSingletonMonoBehaviour<HKTurnManager>.GetInstance().data.turnedItems;
        HKTurnedDefine.HkTurnedItem model = turnedItems[hkState];
        if (model.IsOpen)
        {
            //当前已开启,无需解锁
            return;
        }

        // Spare columns exist when UnLockColumn exceeds UnLockState. For example, 3 unlocked and 2
        // used leaves 1, so the player gets a tip instead of the unlock conditions.
        int unLockColumn = HKSingletonMonoBehaviour<HKTurnManager>.GetInstance().data.UnLockColumn;
        int userColumn = HKSingletonMonoBehaviour<HKTurnManager>.GetInstance().data.UnLockState;
        int leftColumn = unLockColumn - userColumn;

        if (leftColumn > 0)
        {
            HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("有剩余栏位可开启新的变身形态");
            return;
        }

        m_elementUnlcokLayer.SetActive(true);
        // The conditions shown are those for the next column, UnLockColumn + 1. Its '#'-separated
        // description becomes lines, e.g. "a#b" becomes "a\nb\n" with a trailing newline.
        var unlockModel = HKSingletonMonoBehaviour<HKTurnManager>.GetInstance().data.turnedColumnConditions[unLockColumn + 1];
        string[] strList = unlockModel.Des.Split('#');
        string content = string.Empty;
        for (int i = 0; i < strList.Length; i++)
        {
            content = content + strList[i] + "\n";
        }
        m_unlockElementDes.text = content;
    }

    private void ClickMercenIndex(GameObject _object)
    {
        HKChapterMercenItem item = _object.GetComponent<HKChapterMercenItem>();
        // Only items with m_itemType 2 react. The clicked item's position in the slot list picks
        // the figures, e.g. the third slot (i = 2) puts 100 in the first line and 40 in the
        // second.
        if (item.m_itemType == 2)
        {
            for (int i = 0; i < m_currnetMercenaryList.Count; i++)
            {
                HKChapterMercenItem data = m_currnetMercenaryList[i];
                if (data == item)
                {
                    m_mercenIndexUnlcokLayer.SetActive(true);
                    var diamondUnlockPosition = HKI18NDefine.Instance_Mercen12.Replace("{0}", buyPositonForDiamond[i].ToString());
                    var gradeUnlockPosition = HKI18NDefine.Instance_Mercen8.Replace("{0}", openPositonForGrade[i].ToString());
                    m_unlockMercenIndexDes.text = diamondUnlockPosition + "\n" + gradeUnlockPosition;
                    break;
                }
            }
            return;
        }
    }

    private void StartBattle()
    {
        // Broadcasts the teleport event with the stage id only when the window was opened through
        // the instance-id overload.
        if (m_instanceId > 0)
        {
            HKEventSystem.getInstance().broadcastEvent((int)EventTypeDefine.EVENTTYPE.UITELEPORT, m_instanceId);
        }
    }

    private void SetLabelI18n()
    {
        m_label1.text = HKI18NDefine.Instance_Mercen1;
        m_label2.text = HKI18NDefine.Instance_Mercen2;
        m_label3.text = HKI18NDefine.Instance_Mercen3;
        m_label4.text = HKI18NDefine.Instance_Mercen4;
        m_label5.text = HKI18NDefine.Instance_Mercen5;
        m_label6.text = HKI18NDefine.Instance_Mercen6;
        m_label7.text = HKI18NDefine.Instance_Mercen7;
        m_label8.text = HKI18NDefine.Instance_Mercen11;
        m_label9.text = HKI18NDefine.Instance_Mercen11;
        m_label10.text = HKI18NDefine.Instance_Mercen18;
        m_label11.text = HKI18NDefine.Instance_Mercen19;
        m_label12.text = HKI18NDefine.Instance_Mercen20;
    }

    private void CloseLayer()
    {
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.TuiJianMercenBattleWindow);
        HKEventSystem.getInstance().broadcastEvent((int)EventTypeDefine.EVENTTYPE.ENTERBUTTONSTATE, true);
    }

    public override void OnClose()
    {
        base.OnClose();
    }
}
