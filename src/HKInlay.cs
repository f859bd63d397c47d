/*
 * Drives a gem-inlay panel for one piece of equipment: it shows the equipment's gem slots, lets
 * the player pick an empty slot to fill from the bag, remove a mounted gem, or pay diamonds to
 * unlock the next slot, and sends the matching requests. Results come back through Refresh, which
 * replays effects, sounds and stat messages and then redraws via SetEquip. Auto inlay builds a
 * queue of slot-and-gem pairs that Update drains one request at a time. Each request sets
 * waitInlayReply, and the next one is held until Refresh clears it. Shared state lives in the
 * HKForgeDataManager singleton's inlayStone, inlayEquip and Inlay_Type.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;

public class HKInlay : MonoBehaviour
{
    HKForgeWindow baseParent;
    public UIButton autoInlayBtn;//一键镶嵌按钮
    public UIButton buyGemBtn;
    public UIButton closeBtn;
    public UILabel inlayTip;//装备镶嵌提示
    public HKMaterialItem equipItem;//装备
    public UILabel mainItemLabel;
    public List<HKMaterialItem> stoneItemList;//宝石列表
    public UIButton removeBtn;//宝石摘除按钮
    public UISprite selectSp;
    public UnityEngine.ParticleSystem equipPar;
    public UnityEngine.ParticleSystem inlayPar;

    /// <summary>
    /// Slot the player last picked, or the slot Update is auto-filling; Refresh uses it to place
    /// the inlay effect and fade its attribute label back in.
    /// </summary>
    [HideInInspector]
    public HKMaterialItem currItemSlot;
    /// <summary>
    /// Index of currItemSlot in stoneItemList, so it also indexes the equipment's StoneIds array.
    /// </summary>
    [HideInInspector]
    public int slotIndex = 0;
    /// <summary>
    /// Id of the gem being removed, saved before the removal request because the refreshed
    /// equipment data shows 0 in that slot.
    /// </summary>
    int removeStoneId = 0;

    /// <summary>
    /// True during the 0.2 second inlay effect delay in Refresh; while set, Update sends no queued
    /// request and the close button does nothing.
    /// </summary>
    public bool showPar = false;
    /// <summary>
    /// Pending auto-inlay work as (slot index, gem) pairs in send order, filled by AutoInlay and
    /// consumed from the front by Update.
    /// </summary>
    public List<KeyValuePair<int, HKItemDataL>> autoInlayStoneList = null;

    private bool isInit = false;
    /// <summary>
    /// Set when Update sends a queued inlay request and cleared by Refresh for matching equipment
    /// or by Init, so the queue sends one request per reply.
    /// </summary>
    private bool waitInlayReply = false;

    void Update()
    {
        // Checks only every fifth frame, and only when no effect is playing and no reply is
        // pending; with three queued pairs that means three requests, each sent after the previous
        // reply arrives.
        if ((Time.frameCount % 5 == 0) && !showPar && !waitInlayReply)
        {
            if (autoInlayStoneList != null && autoInlayStoneList.Count > 0)
            {
                slotIndex = autoInlayStoneList[0].Key;
                currItemSlot = stoneItemList[slotIndex];
                // The inlay button handler reads the gem from this shared field, so it must be set
                // before the broadcast below.
                HKSingletonMonoBehaviour<HKForgeDataManager>.GetInstance().inlayStone = autoInlayStoneList[0].Value;
                waitInlayReply = true;
                HKEventSystem.getInstance().broadcastEvent((int)HKUIDefine.WindowMsgType.Inlay_FunBtnClick, HKPackDefine.FunBtn.InlayBtn);
                // The pair is removed only after the request is sent, so the list head is always
                // the next slot to fill.
                autoInlayStoneList.RemoveAt(0);
            }
        }
    }
    public void Init(HKForgeWindow _baseParent)
    {
        // Runs on every Init call, so a reply lost while the panel was closed cannot block auto
        // inlay forever.
        waitInlayReply = false;
        // Listeners are attached only once; without this guard each reopening would add duplicate
        // click handlers and one press would fire several requests.
        if (isInit) return;
        isInit = true;
        baseParent = _baseParent;
        EventDelegate.Add(closeBtn.onClick, OnBtnClick);
        EventDelegate.Add(removeBtn.onClick, OnBtnClick);
        EventDelegate.Add(autoInlayBtn.onClick, OnBtnClick);
        EventDelegate.Add(buyGemBtn.onClick, OnBtnClick);
        // Equipment clicks go to OnEquipClick, while every button goes through OnBtnClick, which
        // tells them apart by UIButton.current.
        equipItem.OnItemClick += OnEquipClick;
        ClearData();
    }
    /// <summary>
    /// 装备
    /// </summary>
    public void SetEquip(HKItemDataL _equip, bool showEffect)
    {
        // A null equipment resets the whole panel instead of drawing it.
        if (_equip == null)
        {
            ClearData();
            return;
        }
        equipItem.SetData(_equip);

        // Lists the gem types allowed for the equipment's position and appends them to the tip
        // text in brackets.
        List<string> gemNameList = HKItemDefine.getGemTypeByEquip(_equip.itemModel.equipment_position);
        inlayTip.text = "Different equipment can only mount specific gem. Gem that can mount on this equipment is:";
        for (int i = 0; i < gemNameList.Count; i++)
        {
            inlayTip.text += "【" + gemNameList[i] + "】";
        }
        inlayTip.text += "[-]";

        if (showEffect)
        {
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().PlayUIEffect(equipPar, false, false);
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().PlayUIEffect(equipPar, true, false);
            // Icon and quality frame stay hidden for 0.1 seconds so the equipment appears together
            // with the effect.
            equipItem.itemIco.alpha = 0;
            equipItem.qualitySp1.alpha = 0;
            vp_Timer.In(0.1f, delegate ()
            {
                equipItem.itemIco.alpha = 1;
                equipItem.qualitySp1.alpha = 1;
            });
        }

        mainItemLabel.color = HKItemDefine.getGradeFontColor(_equip.grade);
        mainItemLabel.text = _equip.itemModel.name_i18n;
        // Hidden here and shown again below only if at least one opened slot is empty, since only
        // then can auto inlay act.
        autoInlayBtn.gameObject.SetActive(false);

        for (int i = 0; i < stoneItemList.Count; i++)
        {
            // StoneIds length is the number of opened slots: each opened slot is either empty (id
            // 0) or holds a gem id, and slots at or past that length are drawn locked.
            if (i < _equip.StoneIds.Length)
            {
                int itemId = _equip.StoneIds[i];
                if (itemId == 0)
                {
                    stoneItemList[i].SetData(null);
                    autoInlayBtn.gameObject.SetActive(true);
                }
                else
                {
                    HKItemDataBase _item = HKSingletonMonoBehaviour<HKItemDataManager>.GetInstance().GetItemDataById(itemId);
                    // A display-only item built from the gem's base data, since the slot needs an
                    // HKItemDataL but only the model id is stored on the equipment.
                    HKItemDataL _itemL = new HKItemDataL();
                    _itemL.itemModel = _item;
                    _itemL.grade = (byte)(_item.grade);
                    _itemL.capacity = _item.power;
                    _itemL.itemModelId = itemId;
                    stoneItemList[i].SetData(_itemL);
                }
                stoneItemList[i].isLock = false;
                stoneItemList[i].OnItemClick = StoneItemClick;
                stoneItemList[i].ShowAddSp(true);
            }
            else
            {
                stoneItemList[i].Clear();
                stoneItemList[i].isLock = true;
                stoneItemList[i].OnItemClick = null;
                stoneItemList[i].ShowAddSp(false);
            }
            stoneItemList[i].ShowTip(string.Empty);
        }

        // Only the first locked slot gets a click handler and a diamond cost tip; the later ones
        // just say locked. The costs 3, 5, 8 and 12 match the prices StoneItemClick charges for
        // slot indexes 0 to 3.
        switch (_equip.StoneIds.Length)
        {
            case 0:
                stoneItemList[0].OnItemClick += StoneItemClick;
                stoneItemList[0].ShowTip(string.Format("{0}Diamonds\nunlocked", 3));
                stoneItemList[1].ShowTip("Locked ");
                stoneItemList[2].ShowTip("Locked ");
                stoneItemList[3].ShowTip("Locked ");
                break;
            case 1:
                stoneItemList[1].OnItemClick += StoneItemClick;
                stoneItemList[1].ShowTip(string.Format("{0}Diamonds\nunlocked", 5));
                stoneItemList[2].ShowTip("Locked ");
                stoneItemList[3].ShowTip("Locked ");
                break;
            case 2:
                stoneItemList[2].OnItemClick += StoneItemClick;
                stoneItemList[2].ShowTip(string.Format("{0}Diamonds\nunlocked", 8));
                stoneItemList[3].ShowTip("Locked ");
                break;
            case 3:
                stoneItemList[3].OnItemClick += StoneItemClick;
                stoneItemList[3].ShowTip(string.Format("{0}Diamonds\nunlocked", 12));
                break;
            default:
                break;
        }

        // The remove button and selection frame are hidden after each redraw, so the player must
        // pick a slot again.
        removeBtn.gameObject.SetActive(false);
        selectSp.gameObject.SetActive(false);
    }
    /// <summary>
    /// 清数据
    /// </summary>
    public void ClearData()
    {
        // Drops any gem chosen for inlay so a later inlay cannot reuse it with a different
        // equipment.
        if (HKSingletonMonoBehaviour<HKForgeDataManager>.GetInstance().inlayStone != null)
        {
            HKSingletonMonoBehaviour<HKForgeDataManager>.GetInstance().inlayStone = null;
        }
        mainItemLabel.text = string.Empty;
        for (int i = 0; i < stoneItemList.Count; i++)
        {
            if (stoneItemList[i].data != null)
            {
                stoneItemList[i].data.isSelected = false;
            }
            stoneItemList[i].OnItemClick = null;
            stoneItemList[i].SetData(null);
            stoneItemList[i].ShowAddSp(true);
        }
        removeBtn.gameObject.SetActive(false);
        if (equipItem.data != null)
        {
            equipItem.data.isSelected = false;
            equipItem.SetData(null);
        }
        selectSp.gameObject.SetActive(false);
        autoInlayBtn.gameObject.SetActive(false);
    }
    /// <summary>
    /// 刷新
    /// </summary>
    public void Refresh(HKItemDataL _itemData)
    {
        // Ignores updates for any item other than the one shown, matched by bag position and model
        // id, so changes to other items do not redraw this panel.
        if (equipItem.data == null || _itemData == null || equipItem.data.postion != _itemData.postion || equipItem.data.itemModelId != _itemData.itemModelId)
        {
            return;
        }
        waitInlayReply = false;
        // Shared equipment data is updated before the redraw so other forge code sees the new gem
        // list.
        HKSingletonMonoBehaviour<HKForgeDataManager>.GetInstance().inlayEquip = _itemData;
        // Type 1 follows a gem mount, 2 a gem removal and 3 a slot unlock, going by the messages
        // and sounds each case plays.
        switch (HKSingletonMonoBehaviour<HKForgeDataManager>.GetInstance().Inlay_Type)
        {
            case 1:
                // The hero's equipment effects are refreshed only when the item is worn.
                if (HKItemDefine.IsInBody(_itemData.postion))
                {
                    HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.RefershEquipmentFX(null, null);
                }
                // Blocks closing and further auto-inlay requests until the delayed redraw below
                // has run.
                showPar = true;
                currItemSlot.attrLabel.alpha = 0;
                vp_Timer.In(0.2f, delegate ()
                {
                    HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("Gem Mounting success");
                    inlayPar.transform.localPosition = currItemSlot.transform.localPosition;
                    HKSingletonMonoBehaviour<HKUIManager>.GetInstance().PlayUIEffect(inlayPar, false, false);
                    HKSingletonMonoBehaviour<HKUIManager>.GetInstance().PlayUIEffect(inlayPar, true, false);
                    HKAudio.Play("Sound_UI_Item_Inlay");
                    showPar = false;
                    SetEquip(_itemData, false);
                    TweenAlpha.Begin(currItemSlot.attrLabel.gameObject, 0.5f, 1);
                    // The stat gain is reported only if the picked slot now really holds a gem.
                    if (_itemData.StoneIds != null && _itemData.StoneIds.Length > slotIndex && _itemData.StoneIds[slotIndex] != 0)
                    {
                        HKItemDataBase itemData = HKSingletonMonoBehaviour<HKItemDataManager>.GetInstance().GetItemDataById(_itemData.StoneIds[slotIndex]);
                        if (itemData.stoneProperty != null)
                        {
                            HKPropertyType _propertyType = HKSpritePropertyDefine.GetPropertyType(itemData.stoneProperty.propertyKey);
                            HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg(HKItemDefine.ColoringWidthGradeFontColor_str(_itemData.itemModel.name_i18n, _itemData.grade) + "   [ba976a]" + _propertyType.keyname + "[-] [00e7a3]+" + itemData.stoneProperty.strValue + "[-]");
                        }
                    }
                });
                break;
            case 2:
                HKAudio.Play("Sound_UI_Item_UnInlay");
                SetEquip(_itemData, false);
                // A slot now reading 0 confirms the removal; the lost stat is then looked up from
                // removeStoneId, saved when the remove button was pressed.
                if (_itemData.StoneIds != null && _itemData.StoneIds.Length > slotIndex && _itemData.StoneIds[slotIndex] == 0)
                {
                    HKItemDataBase itemData = HKSingletonMonoBehaviour<HKItemDataManager>.GetInstance().GetItemDataById(removeStoneId);
                    if (itemData.stoneProperty != null)
                    {
                        HKPropertyType _propertyType = HKSpritePropertyDefine.GetPropertyType(itemData.stoneProperty.propertyKey);
                        HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg(HKItemDefine.ColoringWidthGradeFontColor_str(_itemData.itemModel.name_i18n, _itemData.grade) + "   [ba976a]" + _propertyType.keyname + "[-][00e7a3] -" + itemData.stoneProperty.strValue + "[-]");
                    }
                }
                break;
            case 3:
                HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("Successfully unlock Gem slot");
                HKAudio.Play("Sound_UI_Item_Punch");
                SetEquip(_itemData, false);
                break;
            default:
                break;
        }
    }
    /// <summary>
    /// 装备点击
    /// </summary>
    private void OnEquipClick(HKMaterialItem _equip)
    {
        // An empty equipment slot opens the bag to pick equipment, unless the player has none; a
        // filled one clears the panel, removing the equipment.
        if (_equip.data == null)
        {
            List<HKItemDataL> list = HKSingletonMonoBehaviour<HKRoleItemManager>.GetInstance().getItemByType((int)HKItemDefine.ItemType.Equipment);
            if (list == null || list.Count == 0)
            {
                HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("Haven't receive any equipment yet");
                return;
            }
            HKEventSystem.getInstance().broadcastEvent((int)HKUIDefine.WindowMsgType.Inlay_ShowPack, HKPackDefine.Style.Inlay_Equip);
        }
        else
        {
            ClearData();
        }
    }

    /// <summary>
    /// Callback of the unlock dialog; _result is true only when the player confirms, and the
    /// request names the equipment by its bag position.
    /// </summary>
    private void WantSendMessage(bool _result, object _obj)
    {
        if (_result)
        {
            HKRequestManager.getInstance().reqOpenSlot(equipItem.data.postion);
        }
    }

    /// <summary>
    /// 打开镶嵌选择窗口
    /// </summary>
    private void StoneItemClick(HKMaterialItem _item)
    {
        // Shows the attribute text again on the slot the player is leaving, since picking a slot
        // hides its own.
        if (currItemSlot != null && currItemSlot.data != null && currItemSlot != _item)
        {
            currItemSlot.ShowAttr(true);
        }
        // Only the first locked slot has this handler, set in SetEquip, so a locked click here is
        // always an unlock attempt.
        if (_item.isLock)
        {
            int index = stoneItemList.IndexOf(_item);
            int price = 0;
            // Cost by slot index: slot 2 costs 8 diamonds. An index past 3 leaves the price at 0.
            switch (index)
            {
                case 0:
                    price = 3;
                    break;
                case 1:
                    price = 5;
                    break;
                case 2:
                    price = 8;
                    break;
                case 3:
                    price = 12;
                    break;
                default:
                    break;
            }
            // The diamond check is done here before asking, so the dialog opens only when the
            // player can pay.
            if (HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.GetAllDiamond() < price)
            {
                HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("Not enough Diamonds, fail to open");
            }
            else
            {
                HKSingletonMonoBehaviour<HKDialogTools>.GetInstance().openCommonDialogWindow(WantSendMessage, string.Format("Require[77e8ef]{0}[-]diamond(s) to unlock，confirm unlock？", price), null, "cancel", "confirm");
            }
        }
        else
        {
            currItemSlot = _item;
            slotIndex = stoneItemList.IndexOf(currItemSlot);
            // The selection frame becomes a child of the picked slot and is reset to its local
            // origin and scale so it sits exactly over it.
            selectSp.transform.parent = currItemSlot.transform;
            selectSp.transform.localPosition = Vector3.zero;
            selectSp.transform.localScale = Vector3.one;
            selectSp.gameObject.SetActive(true);
            if (currItemSlot.data == null)
            {
                removeBtn.gameObject.SetActive(false);
                inlayPar.transform.localPosition = currItemSlot.transform.localPosition;
                List<HKItemDataL> _listData = new List<HKItemDataL>();
                // Only gems that fit this equipment's position are offered; with none, the player
                // gets a message and the bag is not opened.
                _listData = HKSingletonMonoBehaviour<HKRoleItemManager>.GetInstance().getStoneByType(equipItem.data.itemModel.equipment_position);
                
                if (_listData.Count == 0)
                {
                    HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("[D4C9A4]No compatible gem in bag[-]");
                    return;
                }
                HKEventSystem.getInstance().broadcastEvent((int)HKUIDefine.WindowMsgType.Inlay_ShowPack, HKPackDefine.Style.Inlay_Stone);
            }
            else
            {
                // The remove button is placed 160 units below a filled slot.
                removeBtn.transform.localPosition = new Vector3(currItemSlot.transform.localPosition.x, currItemSlot.transform.localPosition.y - 160, 0);
                removeBtn.gameObject.SetActive(true);
            }
            currItemSlot.ShowAttr(false);
        }

    }
    /// <summary>
    /// 按钮点击
    /// </summary>
    private void OnBtnClick()
    {
        // All four buttons share this handler, so the button that fired is read from
        // UIButton.current.
        UIButton _btn = UIButton.current;
        if (_btn == removeBtn)
        {
            // Saves the gem id before the request because Refresh needs it to show the lost stat
            // after the slot is emptied.
            removeStoneId = equipItem.data.StoneIds[slotIndex];
            HKRequestManager.getInstance().reqStoneItem_Del(equipItem.data.postion, (byte)slotIndex);
        }
        else if (_btn == closeBtn)
        {
            // Closing is ignored while the inlay effect delay runs, so the delayed redraw never
            // touches a closed panel.
            if (showPar)
            {
                return;
            }
            // Goes back to where the forge was opened from: the forge main view if from the forge,
            // else that window is reopened, and from hero details the equipment window also shows
            // its fashion view if SubUI is 2.
            if (HKForgeWindow.ComeFrome == HKUIDefine.WindowType.ForgeWindow)
            {
                baseParent.ShowMainUI();
            }
            else {
                HKSingletonMonoBehaviour<HKUIManager>.GetInstance().closeAllWindow();
                HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKForgeWindow.ComeFrome);
                if (HKForgeWindow.ComeFrome == HKUIDefine.WindowType.HeroDetailedInfoWindow)
                {
                    HKEquipWindow equip = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKEquipWindow>(HKUIDefine.WindowType.EquipWindow,false);
                    if (equip != null && HKForgeWindow.SubUI == 2)
                    {
                        equip.ShowFashionUI();
                    }
                }
            }
            
        }
        else if (_btn == buyGemBtn)
        {
            // The forge is closed and registered to reopen after the shop, which opens on tab
            // index 2.
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.ForgeWindow);
            List<HKUIDefine.WindowType> _list = new List<HKUIDefine.WindowType>();
            _list.Add(HKUIDefine.WindowType.ForgeWindow);
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().AddReopenWindow(HKUIDefine.WindowType.ShopWindow, _list);
            HKShopWindow.defaultIndex = 2;
            HKShopWindow _shopWindow = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow<HKShopWindow>(HKUIDefine.WindowType.ShopWindow);
        }
        else if (_btn == autoInlayBtn)
        {
            AutoInlay();
        }        
    }

    /// <summary>
    /// Fills every empty opened slot with the best compatible gems in the bag and leaves the
    /// sending to Update.
    /// </summary>
    private void AutoInlay()
    {
        if (equipItem.data == null)
        {
            return;
        }
        int[] _stoneIds = equipItem.data.StoneIds;
        if (_stoneIds.Length == 0)
        {
            return;
        }
        // Indexes of empty opened slots; for StoneIds [0, 501, 0, 0] this is 0, 2 and 3.
        List<int> _inlayStoneSlot = new List<int>();
        for (int i = 0; i < _stoneIds.Length; i++)
        {
            int stoneId = _stoneIds[i];
            if (stoneId == 0)
            {
                _inlayStoneSlot.Add(i);
            }
        }
        if (_inlayStoneSlot.Count == 0)
        {
            HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("No extra Gem Slot on the equipment");
            return;
        }
        List<HKItemDataL> gemDataList = new List<HKItemDataL>();
        gemDataList = HKSingletonMonoBehaviour<HKRoleItemManager>.GetInstance().getStoneByType(equipItem.data.itemModel.equipment_position);
        if (gemDataList.Count == 0)
        {
            HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("[D4C9A4]No compatible gem in bag[-]");
            return;
        }
        // The grade sort is the last one applied, so gems are ordered by grade from high to low,
        // and as LINQ sorting is stable, gems of equal grade keep the child_kind order.
        gemDataList = gemDataList.OrderBy(l => l.itemModel.child_kind).OrderByDescending(l => l.grade).ToList();
        List<HKItemDataL> _chooseGemDataList = new List<HKItemDataL>();
        // At most one bag stack per empty slot is taken, since a stack of two or more can fill
        // several slots.
        if (gemDataList.Count >= _inlayStoneSlot.Count)
        {
            _chooseGemDataList = gemDataList.GetRange(0, _inlayStoneSlot.Count);
        }
        else
        {
            _chooseGemDataList = gemDataList.GetRange(0, gemDataList.Count);
        }
        autoInlayStoneList = new List<KeyValuePair<int, HKItemDataL>>();
        waitInlayReply = false;
        // Counts how many slots each stack has filled so far; when that reaches the stack's num,
        // the next stack is used. With stacks A (num 2) and B (num 5) and empty slots 0, 2, 3, the
        // queue becomes (0, A), (2, A), (3, B).
        Dictionary<int, int> tmpNumDict = new Dictionary<int, int>();
        for (int i = 0; i < _inlayStoneSlot.Count; i++)
        {
            if (_chooseGemDataList.Count > 0)
            {
                var gemData = _chooseGemDataList[0];
                int slotIndex = _inlayStoneSlot[i];
                autoInlayStoneList.Add(new KeyValuePair<int, HKItemDataL>(slotIndex,  gemData));

                if (!tmpNumDict.ContainsKey(gemData.itemModelId))
                {
                    tmpNumDict.Add(gemData.itemModelId, 0);
                }
                tmpNumDict[gemData.itemModelId]++;
                if (tmpNumDict[gemData.itemModelId] == gemData.num)
                {
                    tmpNumDict.Remove(gemData.itemModelId);
                    _chooseGemDataList.RemoveAt(0);
                }
            }
            else
            {
                // Stops when the chosen stacks run out, leaving the remaining empty slots
                // unfilled.
                break;
            }
        }
    }
}
