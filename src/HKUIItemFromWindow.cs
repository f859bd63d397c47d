/*
 * Shows a popup listing where an item can be obtained, plus an optional panel for buying the
 * missing amount with diamonds. OnOpen has to run before the public Init. OnOpen registers the
 * numbered source handlers once, moves the window under the front UI root, destroys the old rows
 * and resets hasFromWindow, which Init then sets. Init fills the item slot, the owned count and
 * the level. It then calls one handler per entry of fromSystemInfos and parses come_from_instance
 * into instance rows, all built through AddOneFrom. Row click actions read hasFromWindow and
 * fromWindow at click time, and the buy panel's count and cost are stored by SetLabelText for
 * BuyItem to use.
 */
using System;
using System.Collections.Generic;

using UnityEngine;

public class HKUIItemFromWindow : HKUIWindowBase
{
    /// <summary>
    /// Chooses how the owned count is shown. Lack appends a "Not enough" note and is the only type
    /// that allows the buy panel.
    /// </summary>
    public enum FromType
    {
        Normal,
        Lack
    }

    /// <summary>
    /// Item slot filled from the HKItemDataL wrapper that the private Init builds.
    /// </summary>
    public HKMaterialItem ItemShow;
    public UILabel jobLabel;
    public UILabel lvLabel;
    /// <summary>
    /// Grid that holds one row per source. Rows are cloned from pre by AddOneFrom and destroyed
    /// again in OnOpen.
    /// </summary>
    public UIGrid ItemRoot;
    public HKUIItemToUnitPre pre;
    /// <summary>
    /// Reset to the origin on every open.
    /// </summary>
    public Transform offset;

    public GameObject m_titleOjbect;
    /// <summary>
    /// Container for the source list. SetLayerPosition moves it between two fixed positions.
    /// </summary>
    public GameObject m_itemToUnitLayer;
    public UISprite m_backGroundSprite;
    /// <summary>
    /// Buy panel, shown or hidden by SetLayerPosition.
    /// </summary>
    public GameObject m_buyItemLayer;
    public UILabel m_label_currentRequireNum;
    public UILabel m_label_takeDiamondNum;
    public UILabel m_label_buyItemDes;

    /// <summary>
    /// Static, so one value is shared by every instance. The guild handlers write the NPC id here
    /// right before broadcasting event 1093 with that same id.
    /// </summary>
    public static int m_navToNpcId; // 搜索副本界面需要从哪个NPC过去跟踪任务

    public UIButton m_buyItemButton;
    /// <summary>
    /// Total diamond cost (missing count times unit price), written by SetLabelText and compared
    /// against the hero's diamonds in BuyItem.
    /// </summary>
    public int m_taskDiamondNum;
    /// <summary>
    /// Missing count, computed as required count minus owned count in SetLabelText and sent with
    /// the purchase request.
    /// </summary>
    public int m_buyNum;
    /// <summary>
    /// Material-shop entry for the item. SetLabelText only runs after Init has checked that this
    /// lookup is non-null.
    /// </summary>
    public ShopItemModel m_shopItemModel;
    /// <summary>
    /// Index 0 holds the "You have" caption and index 1 the colored count.
    /// </summary>
    public UILabel[] ItemUILabels;

    /// <summary>
    /// Wrapper for the item being shown. GuanQia and ShowNoFrom use it in their log messages, so it
    /// must be set before they run.
    /// </summary>
    private HKItemDataL item;

    /// <summary>
    /// True only after the public Init. Click actions check it before closing or re-queuing
    /// fromWindow; OnOpen clears it.
    /// </summary>
    private bool hasFromWindow = false;
    private HKUIDefine.WindowType fromWindow;
    /// <summary> 是否有产出来源</summary>
    public static bool HasFromInfo(int _itemId)
    {
        HKItemDataBase itemModel = HKSingletonMonoBehaviour<HKItemDataManager>.GetInstance().GetItemDataById(_itemId);
        if (itemModel == null)
        {
            return false;
        }

        if (!string.IsNullOrEmpty(itemModel.come_from_instance) && itemModel.come_from_instance != "0")
        {
            return true;
        }
        if (string.IsNullOrEmpty(itemModel.come_from_ids) || itemModel.come_from_ids == "0")
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// Maps the source numbers in an item's fromSystemInfos to the handler that adds that source's
    /// row. Each handler is given 1 and only adds a row for that value.
    /// </summary>
    private Dictionary<int, Func<int, bool>> Functions = new Dictionary<int, Func<int, bool>>();
    public override void OnOpen()
    {
        // Dictionary.Add throws on a duplicate key, so the table is filled only on the first open
        // of this instance.
        if (Functions.Count == 0)
        {
            Functions.Add(1, ShiLian);
            Functions.Add(2, DemonShop);
            Functions.Add(3, GuildShop);
            Functions.Add(4, Dongeon);
            Functions.Add(5, QueRomit);
            Functions.Add(6, CombatTeadiness);
            Functions.Add(7, PvpShop);
            Functions.Add(8, WorldBoss);
            Functions.Add(9, GuildBoss);
            Functions.Add(10, MercenCall);
            Functions.Add(11, AllFuben);
            Functions.Add(12, AllBranch);
            Functions.Add(13, SignIn);
            Functions.Add(14, MainTask);
        }
        // Moves the popup under the front 2D root when it is not already there. Every child is put
        // on the UIFront layer so the front camera renders the whole window.
        if (this.transform.parent.name != "HKUI Root_Front(2D)")
        {
            GameObject uiFront = GameObject.Find("HKUI Root_Front(2D)");

            if (uiFront != null)
            {
                this.transform.parent = uiFront.transform;
            }
            List<Transform> childs = HKFindTools.GetAllChildren(this.transform);
            foreach (var child in childs)
            {
                child.gameObject.layer = LayerMask.NameToLayer("UIFront");
            }

        }

        // The base open runs after reparenting, and the row cleanup runs after the base open.
        base.OnOpen();
        offset.localPosition = Vector3.zero;
        // Cleared here so that a plain open, with no Init from another window, never closes or
        // re-queues a stale fromWindow.
        hasFromWindow = false;
        // Rows left over from the previous item are destroyed before Init adds new ones.
        List<Transform> items = ItemRoot.GetChildList();
        foreach (var item in items)
        {
            Destroy(item.gameObject);
        }
    }

    /// <summary>
    /// Entry point used by callers. It records the window that opened the popup, fills the content,
    /// and then decides on the buy panel. The panel shows only when the caller asks for it, the
    /// type is Lack, and the item has a material-shop entry. Example: Lack with _showBuyLayer true
    /// but no shop model gives the layout without the panel.
    /// </summary>
    public void Init(HKItemDataBase _item, HKUIDefine.WindowType _fromWindow, FromType _type = FromType.Normal, bool _showBuyLayer = false, int _requireCount = 0)
    {
        hasFromWindow = true;
        fromWindow = _fromWindow;
        Init(_item, _type);
        if (_type == FromType.Normal)
        {
            _showBuyLayer = false;
        }
        ShopItemModel shopModel = HKSingletonMonoBehaviour<HKShopManager>.GetInstance().GetCaiLiaoShopIetmModel(_item.id);
        if (shopModel == null)
        {
            _showBuyLayer = false;
        }
        // Called in both cases, because the layout positions and background height differ with and
        // without the panel.
        SetLayerPosition(_showBuyLayer);
        if (_showBuyLayer)
        {
            SetLabelText(_item, _requireCount);
            // Wires the buy button only when the panel is visible, so BuyItem always finds the
            // fields SetLabelText filled.
            EventDelegate.Add(m_buyItemButton.onClick, BuyItem);
        }
        if (_item != null)
        {
            HKDebug.Log("view:" + _item.id + ":" + _item.name_i18n, "g", "HKDEBUG");
        }
    }

    /// <summary>
    /// Builds the slot wrapper, reads the owned count from the store that matches the item kind,
    /// and sets the count and level labels. It then adds source rows: system sources first, then
    /// instance sources. Items with no source info only get a log entry.
    /// </summary>
    private void Init(HKItemDataBase _item, FromType _type)
    {
        item = new HKItemDataL();
        item.itemModel = _item;
        item.itemModelId = _item.id;

        // Mercenary items are counted by the mercenary data, mounts by the mount manager, and
        // everything else by the role's item bag.
        int num = 0;
        if (_item.kind == (int)HKItemDataBase.HK_ITEM_KIND.KIND_MERCEN_HUN)
        {
            num = HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().GetMercenHunNumForItemId(_item.id);
        }
        else if (_item.kind == (int)HKItemDataBase.HK_ITEM_KIND.KIND_MOUNT)
        {
            num = HKSingletonMonoBehaviour<HKMountDataManager>.GetInstance().GetNumByItemId(_item.id);
        }
        else
        {
            num = HKSingletonMonoBehaviour<HKRoleItemManager>.GetInstance().getCountByItemModelId(item.itemModel.id);
        }
        // The wrapper keeps the count as a short. The labels below use the int value.
        item.num = (short)num;
        ItemShow.SetData(item);
        // Hidden first so that only equipment, which sets it below, shows the job label.
        this.jobLabel.gameObject.SetActive(false);
        if (_type == FromType.Normal)
        {
            // The bracketed hex codes are NGUI color tags. Both types share the caption and differ
            // only in the count text.
            ItemUILabels[0].text = "[5e7479]You have：";
            ItemUILabels[1].text = "[77e8ef]" + num.ToString();
        }
        else if (_type == FromType.Lack)
        {
            ItemUILabels[0].text = "[5e7479]You have：";
            ItemUILabels[1].text = "[77e8ef]" + num.ToString() + "（Not enough）";
        }


        // Money always shows level 1. Equipment shows grade_limit plus the required occupation in
        // the job label. Other kinds show grade_limit only.
        if (item.itemModel.kind == (int)HKItemDataBase.HK_ITEM_KIND.KIND_MONEY)
        {
            this.lvLabel.text = "[5e7479]Lv.[-][77e8ef]" + 1 + "[-]";
        }
        else if (item.itemModel.IsEquip())
        {
            this.lvLabel.text = "[5e7479]Lv.[-][77e8ef]" + item.itemModel.grade_limit + "[-]";
            this.jobLabel.gameObject.SetActive(true);
            this.jobLabel.text = "【" + HKSpriteDefine.GetOccName((HKSpriteDefine.HKPlayerState)item.itemModel.occupation_limit) + "】";
        }
        else
        {
            this.lvLabel.text = "[5e7479]Lv.[-][77e8ef]" + item.itemModel.grade_limit + "[-]";
        }


        // Each listed number runs its handler from the table. A number that is not in the table is
        // logged as an error and skipped, so the other sources still appear.
        foreach (var v in _item.fromSystemInfos)
        {
            if (Functions.ContainsKey(v))
            {
                Functions[v](1);
            }
            else
            {
                HKDebug.Error("没有编号为：" + v + "的系统类型，在物品产出系统中。", "HKDEBUG");
            }
        }



        // Instance rows come after all system rows.
        GuanQia(_item.come_from_instance);

        if (HasFromInfo(_item.id) == false)
        {
            ShowNoFrom();
        }
    }

    /// <summary>
    /// Adds an always-clickable main quest row. The click closes the origin window if there is one,
    /// opens the task list, and closes this popup.
    /// </summary>
    private bool MainTask(int _canGetItem)
    {
        if (_canGetItem == 1)
        {
            string iconName = "UI_Main_Icon_Text01";
            string types = "Main Quest";
            string desc = "Gained from main quest";

            AddOneFrom(iconName, types, desc, () =>
            {
                if (hasFromWindow)
                {
                    HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(fromWindow, false);
                }
                HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.TaskListWindow);
                HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.ItemFromWindow, true);
            });
            return true;
        }
        return false;
    }

    /// <summary>
    /// The row stays visible while the sign-in module is locked, but it gets no click action. When
    /// unlocked, the click closes the origin window and registers it with AddReopenWindow for the
    /// sign-in window before opening sign-in.
    /// </summary>
    private bool SignIn(int _canGetItem)
    {
        if (_canGetItem == 1)
        {
            string iconName = "UI_Main_Icon_SignIn";
            string types = "Attend";
            string desc = "Gained by checking in";

            if (HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen(HKModuleDefine.moduleType.Signin))
            {
                AddOneFrom(iconName, types, desc, () =>
                {
                    if (hasFromWindow)
                    {
                        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(fromWindow, false);
                        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().AddReopenWindow(HKUIDefine.WindowType.SignInWindow, new List<HKUIDefine.WindowType> { fromWindow });
                    }
                    HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.SignInWindow);
                    HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.ItemFromWindow, true);
                });
            }
            else
            {
                AddOneFrom(iconName, types, desc, null);
            }
            return true;
        }
        return false;
    }

    /// <summary>
    /// Information-only row: the three-argument AddOneFrom gives it no click action and hides its
    /// close tip.
    /// </summary>
    private bool AllBranch(int _canGetItem)
    {
        if (_canGetItem == 1)
        {
            string iconName = "UI_Main_Icon_Explore";
            string types = "Apocalypse War";
            string desc = "Drop in all Apocalypse War instance";

            AddOneFrom(iconName, types, desc);
            return true;
        }
        return false;
    }

    /// <summary>
    /// Same as AllBranch: a fixed, non-clickable row for the main instances.
    /// </summary>
    private bool AllFuben(int _cangetItem)
    {
        if (_cangetItem == 1)
        {
            string iconName = "UI_Main_Icon_Chamber";
            string types = "Main instance";
            string desc = "Drop in all main instance";

            AddOneFrom(iconName, types, desc);
            return true;
        }
        return false;
    }


    /// <summary>
    /// Unlike most handlers, this one does not close the origin window directly. It broadcasts
    /// event 1159 with it, then opens the recruit window and closes this popup.
    /// </summary>
    private bool MercenCall(int _cangetItem)
    {
        if (_cangetItem == 1)
        {
            string iconName = "UI_Main_Icon_Altar";
            string types = "Mercenary Altar";
            string desc = "Receive while draw mercenary in Mercenary Altar";
            if (HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen(HKModuleDefine.moduleType.Mercen))
            {
                AddOneFrom(iconName, types, desc, () =>
                {
                    if (hasFromWindow)
                    {
                        HKEventSystem.getInstance().broadcastEvent(1159, fromWindow);
                    }
                    HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.MercenRecruitWindow);
                    HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.ItemFromWindow, true);
                });
            }
            else
            {
                AddOneFrom(iconName, types, desc, null);
            }
            return true;
        }
        return false;
    }

    /// <summary>
    /// The click only acts when the current scene is the main city; anywhere else it does nothing.
    /// In the city it closes the origin window and this popup, restores the city UI, and then
    /// starts navigation to NPC 16.
    /// </summary>
    private bool GuildBoss(int _canItem)
    {
        if (_canItem == 1)
        {
            string iconName = "UI_Main_Icon_Union";
            string types = "Uncharted Hell";
            string desc = "Join Uncharted hell to receive";

            if (HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen(HKModuleDefine.moduleType.Group))
            {
                AddOneFrom(iconName, types, desc, () =>
                {
                    if (HKToolsUtil.GetCurrentSceneNameByRuntime() == "HKScene_MainCity")
                    {
                        if (hasFromWindow)
                        {
                            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(fromWindow, false);
                        }
                        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.ItemFromWindow, true);
                        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenCityMainUI();

                        int[] param = new int[2] { 16, 3 }; // 工会boss的NPC对话
                        // Stored before the broadcast so that code reacting to event 1093 can read
                        // the target NPC from the static field.
                        m_navToNpcId = 16;
                        HKEventSystem.getInstance().broadcastEvent(1093, param);
                    }
                });
            }
            else
            {
                AddOneFrom(iconName, types, desc, null);
            }
            return true;
        }
        return false;
    }

    /// <summary>
    /// When the world boss module is open, the click closes the origin window, opens the world boss
    /// window, and closes this popup.
    /// </summary>
    private bool WorldBoss(int _canGetItem)
    {
        if (_canGetItem == 1)
        {
            string iconName = "UI_Main_Icon_Explore";
            string types = "Titan War";
            string desc = "Drop in Titan War";
            if (HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen(HKModuleDefine.moduleType.WorldBoss))
            {
                AddOneFrom(iconName, types, desc, () =>
                {
                    if (hasFromWindow)
                    {
                        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(fromWindow, false);
                    }
                    HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.WorldBossWindow);
                    HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.ItemFromWindow, true);
                });
            }
            else
            {
                AddOneFrom(iconName, types, desc, null);
            }
            return true;
        }
        return false;
    }

    /// <summary>
    /// The click sends a request for the chamber's city info instead of opening a window itself. It
    /// then closes this popup.
    /// </summary>
    public bool QueRomit(int _canGetItem)
    {
        if (_canGetItem == 1)
        {
            string iconName = "UI_Main_Icon_Explore";
            string types = "Mello Chamber";
            string desc = "Complete Mello Chamber event to receive";
            if (HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen(HKModuleDefine.moduleType.MiShi))
            {
                AddOneFrom(iconName, types, desc, () =>
                {
                    if (hasFromWindow)
                    {
                        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(fromWindow, false);
                    }

                    HKRequestManager.getInstance().reqQueRomitCityInfo();
                    HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.ItemFromWindow, true);

                });
            }
            else
            {
                AddOneFrom(iconName, types, desc, null);
            }

            return true;
        }
        return false;
    }

    /// <summary>
    /// Follows the same close, register-for-reopen and open order as the sign-in row, with the
    /// dungeon window as the target.
    /// </summary>
    public bool Dongeon(int _canGetItem)
    {
        if (_canGetItem == 1)
        {
            string iconName = "UI_Main_Icon_Gold-ore";
            string types = "Dungeon";
            string desc = "Occupy enemy base in Dungeon to receive";

            if (HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen(HKModuleDefine.moduleType.Dungeon))
            {
                AddOneFrom(iconName, types, desc, () =>
                {
                    if (hasFromWindow)
                    {
                        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(fromWindow, false);
                        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().AddReopenWindow(HKUIDefine.WindowType.DungeonWindow, new List<HKUIDefine.WindowType> { fromWindow });
                    }
                    HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.DungeonWindow);
                    HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.ItemFromWindow, true);

                });
            }
            else
            {
                AddOneFrom(iconName, types, desc, null);
            }

            return true;
        }
        return false;
    }

    /// <summary>
    /// Guild membership (guildId &gt; 0) is checked at click time, not when the row is built, so a
    /// row is shown even without a guild. On click, every window is closed and the main-city
    /// windows are reopened before navigating to NPC 4. Without a guild, a tip message is shown
    /// instead.
    /// </summary>
    private bool CombatTeadiness(int _canGetItem)
    {
        if (_canGetItem == 1)
        {
            string iconName = "UI_Main_Icon_Union";
            string types = "Prepare military material";
            string desc = "Get materials from Guild to receive";

            if (HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen(HKModuleDefine.moduleType.Group))
            {
                AddOneFrom(iconName, types, desc, () =>
                {
                    if (HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().guildId > 0)
                    {
                        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().closeAllWindow();

                        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.JoyPanel);
                        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.MainHeroInfo);
                        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.MainCity);
                        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.TaskProgressWindow);

                        int[] param = new int[2] { 4, 3 }; // 工会木兰的NPC对话
                        m_navToNpcId = 4;
                        HKEventSystem.getInstance().broadcastEvent(1093, param);
                    }
                    else
                    {
                        HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("Not in the guild", false);
                    }
                });
            }
            else
            {
                AddOneFrom(iconName, types, desc, null);
            }
            return true;

        }
        return false;
    }

    /// <summary>
    /// The pay type is set to 3 before the shop opens, so the shop starts in that currency mode.
    /// The origin window is registered for reopening both through AddReopenWindow and on the opened
    /// shop window.
    /// </summary>
    private bool PvpShop(int _canGetItem)
    {
        if (_canGetItem == 1)
        {
            string iconName = "UI_Main_Icon_Contest";
            string types = "Arena";
            string desc = "Use honour to purchase in Arena Shop";
            if (HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen(HKModuleDefine.moduleType.Pvp1V1))
            {
                AddOneFrom(iconName, types, desc, () =>
                {
                    if (hasFromWindow)
                    {
                        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(fromWindow, false);
                        List<HKUIDefine.WindowType> list = new List<HKUIDefine.WindowType>();
                        list.Add(fromWindow);
                        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().AddReopenWindow(HKUIDefine.WindowType.JingJiChangShopWindow, list);
                    }
                    HKSingletonMonoBehaviour<HKShopManager>.GetInstance().PvpShop_PayType = 3; //竞技场商店购买货币类型使用荣誉
                    HKUIWindowBase uiwindow = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow<HKUIWindowBase>(HKUIDefine.WindowType.JingJiChangShopWindow);
                    HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.ItemFromWindow, true);
                    uiwindow.AddReOpen(fromWindow);
                });
            }
            else
            {
                AddOneFrom(iconName, types, desc, null);
            }

            return true;
        }
        return false;
    }

    /// <summary>
    /// Same guild check and city rebuild as CombatTeadiness, with the menu window also opened.
    /// Navigation goes to NPC 19.
    /// </summary>
    private bool GuildShop(int _canGetItem)
    {
        if (_canGetItem == 1)
        {
            string iconName = "UI_Main_Icon_Union";
            string types = "Guild Shop";
            string desc = "Shop";
            if (HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen(HKModuleDefine.moduleType.Group))
            {
                AddOneFrom(iconName, types, desc, () =>
                {
                    if (HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().guildId > 0)
                    {

                        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().closeAllWindow();

                        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.JoyPanel);
                        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.MainHeroInfo);
                        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.MainCity);
                        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.TaskProgressWindow);
                        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.MenuWindow);
                        int[] param = new int[2] { 19, 3 };
                        m_navToNpcId = 19;
                        HKEventSystem.getInstance().broadcastEvent(1093, param);
                    }
                    else
                    {
                        HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("Not in the guild", false);
                    }
                });
            }
            else
            {
                AddOneFrom(iconName, types, desc, null);
            }
            return true;

        }
        return false;
    }

    /// <summary>
    /// When the mall is open, the click closes the origin window, registers it for reopening after
    /// the shop, opens the shop, and closes this popup.
    /// </summary>
    private bool DemonShop(int _canGetItem)
    {
        if (_canGetItem == 1)
        {
            string iconName = "UI_Main_Icon_Shop";
            string types = "Shop";
            string desc = "Purchase in Shop to receive";

            if (HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen(HKModuleDefine.moduleType.Mall))
            {
                AddOneFrom(iconName, types, desc, () =>
                {
                    if (hasFromWindow)
                    {
                        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(fromWindow, false);
                        List<HKUIDefine.WindowType> list = new List<HKUIDefine.WindowType>();
                        list.Add(fromWindow);
                        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().AddReopenWindow(HKUIDefine.WindowType.ShopWindow, list);
                    }
                    HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.ShopWindow);
                    HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.ItemFromWindow, true);
                });
            }
            else
            {
                AddOneFrom(iconName, types, desc, null);
            }
            return true;
        }
        return false;
    }

    /// <summary>
    /// Training ground row, using the same close, register and open order, with ShiLianZhiDiWindow
    /// as the target.
    /// </summary>
    private bool ShiLian(int _canGetItem)
    {
        if (_canGetItem == 1)
        {
            string iconName = "UI_Main_Icon_Explore";
            string types = "Training Ground";
            string desc = "Monster will drop in Training Ground";
            if (HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen(HKModuleDefine.moduleType.ShiLian))
            {
                AddOneFrom(iconName, types, desc, () =>
                {
                    if (hasFromWindow)
                    {
                        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(fromWindow, false);
                        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().AddReopenWindow(HKUIDefine.WindowType.ShiLianZhiDiWindow, new List<HKUIDefine.WindowType> { fromWindow });
                    }
                    HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.ShiLianZhiDiWindow);
                    HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.ItemFromWindow, true);
                });
            }
            else
            {
                AddOneFrom(iconName, types, desc, null);
            }
            return true;
        }
        return false;
    }

    /// <summary>
    /// Turns come_from_instance into instance rows. Empty or "0" means no instance source. A single
    /// id and a "|"-separated list get the same per-id handling. Example: "101|205|x" resolves 101
    /// and 205 if the model manager knows them, and "x" logs a format error quoting the whole
    /// string. Returns false when no model resolved; otherwise returns true after adding one row
    /// per model.
    /// </summary>
    private bool GuanQia(string _guanqiaid)
    {
        if (string.IsNullOrEmpty(_guanqiaid) || _guanqiaid == "0")
        {

            return false;
        }

        List<HKInstanceModel> instanceModels = new List<HKInstanceModel>();
        if (!_guanqiaid.Contains("|"))
        {
            int instanceId = -1;
            if (int.TryParse(_guanqiaid, out instanceId))
            {
                HKInstanceModel model = HKSingletonMonoBehaviour<HKInstanceModelManager>.GetInstance().GetInstanceModelById(instanceId);
                if (model == null)
                {
                    HKDebug.Error("物品" + item.itemModelId + "的产出副本找不到:" + instanceId, "HKDEBUG");
                }
                else
                {
                    instanceModels.Add(model);
                }
            }
            else
            {
                HKDebug.Error("物品" + item.itemModelId + "的副本产出数据格式错误:" + _guanqiaid, "HKDEBUG");
            }
        }
        else
        {
            string[] instanceInfos = _guanqiaid.Split('|');
            foreach (var instance in instanceInfos)
            {
                int instanceId = -1;
                if (int.TryParse(instance, out instanceId))
                {
                    HKInstanceModel model = HKSingletonMonoBehaviour<HKInstanceModelManager>.GetInstance().GetInstanceModelById(instanceId);
                    if (model == null)
                    {
                        HKDebug.Error("物品" + item.itemModelId + "的产出副本找不到:" + instanceId, "HKDEBUG");
                    }
                    else
                    {
                        instanceModels.Add(model);
                    }
                }
                else
                {
                    HKDebug.Error("物品" + item.itemModelId + "的副本产出数据格式错误:" + _guanqiaid, "HKDEBUG");
                }
            }
        }
        // Returns before any rows are added when every id failed to parse or to resolve.
        if (instanceModels.Count == 0)
        {
            return false;
        }

        foreach (var instance in instanceModels)
        {
            // 1 主线副本 2 分支副本 4日常副本 5远征副本 6 魔界副本 7组队本 8帝王峡谷 9霜花秘境 10骑士争锋 11海贼果实 12骑士训练场
            var data = instance;
            string types = "Instance";
            string desc = string.Empty;
            string iconName = string.Empty;
            // Types 1 and 3 both show as main instances with the shine icon, and type 2 shows as
            // Apocalypse War. Any other type keeps "Instance" with an empty icon and description.
            switch (data.instance_type)
            {
                case 1:
                    types = "Main instance";
                    iconName = "UI_Area_ST_Shine";
                    desc = data.instance_name_i18n;

                    break;
                case 2:
                    types = "Apocalypse War";
                    iconName = "UI_Main_Icon_Explore";
                    desc = data.instance_name_i18n;
                    break;
                case 3:
                    types = "Main instance";
                    iconName = "UI_Area_ST_Shine";
                    desc = data.instance_name_i18n;
                    break;
            }

            // Declared inside the loop, so each row's click closure captures its own id and model.
            int guanqiaID = data.id;
            // Only instances that the chapter data knows about get a click action. The rest are
            // listed without one.
            if (HKSingletonMonoBehaviour<HKChapterDataManager>.GetInstance().GetFuBenDatById(guanqiaID) != null)
            {
                AddOneFrom(iconName, types, desc, () =>
                {
                    // Non-type-2 instances go through the world map. The origin is broadcast with
                    // event 1159 and queued to reopen after the world map, unless the origin is
                    // the world map itself. The quick-layer flag is set before event 1102 carries
                    // the instance id.
                    if (data.instance_type != 2)
                    {
                        if (hasFromWindow)
                        {
                            HKEventSystem.getInstance().broadcastEvent(1159, fromWindow);
                            if (fromWindow != HKUIDefine.WindowType.WorldMap)
                            {
                                HKSingletonMonoBehaviour<HKUIManager>.GetInstance().AddReopenWindow(HKUIDefine.WindowType.WorldMap, new List<HKUIDefine.WindowType> { fromWindow });
                            }

                        }
                        HKSingletonMonoBehaviour<HKTaskManager>.GetInstance().m_openLayerOfQuick = true;
                        // The cast boxes the id so it travels as the event's object payload.
                        HKEventSystem.getInstance().broadcastEvent(1102, (object)guanqiaID);
                        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.ItemFromWindow, true);
                    }
                    else
                    {
                        // Type 2 instances close this popup first, then open the branch window and
                        // jump straight to the page holding this instance.
                        if (hasFromWindow)
                        {
                            HKEventSystem.getInstance().broadcastEvent(1159, fromWindow);
                        }
                        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.ItemFromWindow, true);
                        HKBranchInstanceWindow branchInstanceWindow = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow<HKBranchInstanceWindow>(HKUIDefine.WindowType.BranchInstanceWindow);
                        branchInstanceWindow.JumpPageByInstanceId(guanqiaID);
                    }

                });
            }
            else
            {
                AddOneFrom(iconName, types, desc, null);
            }
        }
        return true;
    }

    /// <summary>
    /// Clones the row template under the grid and fills its icon, name, text and click action. A
    /// null action leaves the row non-clickable.
    /// </summary>
    private void AddOneFrom(string _iconName, string _name, string _text, System.Action _onClick)
    {
        GameObject go = NGUITools.AddChild(ItemRoot.gameObject, pre.gameObject);
        HKUIItemToUnitPre _preUI = go.GetComponent<HKUIItemToUnitPre>();
        _preUI.UpdateInfo(_iconName, _name, _text, _onClick);
        // Activated explicitly because the clone takes its active state from the template.
        go.SetActive(true);
        // Asks the grid to lay out the rows again, so new rows are arranged without a manual call.
        ItemRoot.repositionNow = true;
    }

    /// <summary>
    /// Variant for information-only rows: no click action, and the row's close tip is hidden when
    /// present.
    /// </summary>
    private void AddOneFrom(string _iconName, string _name, string _text)
    {
        GameObject go = NGUITools.AddChild(ItemRoot.gameObject, pre.gameObject);
        HKUIItemToUnitPre _preUI = go.GetComponent<HKUIItemToUnitPre>();
        _preUI.UpdateInfo(_iconName, _name, _text, null);
        if (_preUI.CloseTip != null)
        {
            _preUI.CloseTip.gameObject.SetActive(false);
        }
        go.SetActive(true);
        ItemRoot.repositionNow = true;
    }

    /// <summary>
    /// Only logs. No placeholder row is added, so the list stays empty.
    /// </summary>
    private void ShowNoFrom()
    {
        HKDebug.Log("物品:" + item.itemModelId + "没有产出来源", "g", "HKDEBUG");
    }

    /// <summary>
    /// Switches between the two fixed layouts. With the panel, the background grows from 778 to 919
    /// (141 units taller). The title moves up from 345 to 419.53, the item slot from 240 to 307.84,
    /// and the source list moves down from 50 to -13.2 to make room. Width stays 856.
    /// </summary>
    private void SetLayerPosition(bool _showBuyLayer)
    {
        if (_showBuyLayer == false)
        {
            m_titleOjbect.transform.localPosition = new Vector3(0, 345f, 0f);
            ItemShow.transform.localPosition = new Vector3(-301, 240f, 0f);
            m_itemToUnitLayer.transform.localPosition = new Vector3(-6f, 50f, 0f);
            m_backGroundSprite.width = 856;
            m_backGroundSprite.height = 778;
            m_buyItemLayer.SetActive(false);
        }
        else
        {
            m_titleOjbect.transform.localPosition = new Vector3(0f, 419.53f, 0f);
            ItemShow.transform.localPosition = new Vector3(-301f, 307.84f, 0f);
            m_itemToUnitLayer.transform.localPosition = new Vector3(-6f, -13.2f + 0f, 0f);
            m_backGroundSprite.width = 856;
            m_backGroundSprite.height = 919;
            m_buyItemLayer.SetActive(true);
        }
    }

    /// <summary>
    /// Fills the buy panel. It reads the owned count from the store matching the item kind, as the
    /// private Init does, and shows "owned/required". The missing count and total price are stored
    /// for BuyItem. Example: owned 3, required 10, unit price 20 gives m_buyNum 7 and a cost of
    /// 140.
    /// </summary>
    private void SetLabelText(HKItemDataBase _item, int _requireCount)
    {
        int num = 0;
        if (_item.kind == (int)HKItemDataBase.HK_ITEM_KIND.KIND_MERCEN_HUN)
        {
            num = HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().GetMercenHunNumForItemId(_item.id);
        }
        else if (_item.kind == (int)HKItemDataBase.HK_ITEM_KIND.KIND_MOUNT)
        {
            num = HKSingletonMonoBehaviour<HKMountDataManager>.GetInstance().GetNumByItemId(_item.id);
        }
        else
        {
            num = HKSingletonMonoBehaviour<HKRoleItemManager>.GetInstance().getCountByItemModelId(item.itemModel.id);
        }
        m_label_currentRequireNum.text = string.Format("[C7E8EF][AA1236]{0}[-][2FDCD6]{1}[-]{2}[-]", num, "/", _requireCount);
        m_buyNum = _requireCount - num;
        m_label_buyItemDes.text = String.Format(HKI18NDefine.Translate_81, m_buyNum);

        // Looked up again here. The public Init only calls this method after the same lookup
        // returned non-null.
        m_shopItemModel = HKSingletonMonoBehaviour<HKShopManager>.GetInstance().GetCaiLiaoShopIetmModel(_item.id);
        m_taskDiamondNum = m_buyNum * m_shopItemModel.price;
        m_label_takeDiamondNum.text = (m_buyNum * m_shopItemModel.price).ToString();
    }

    /// <summary>
    /// Closes the popup first, then checks the hero's total diamonds against the stored cost.
    /// Example: 150 diamonds against a cost of 140 leaves 10, so the purchase request is sent with
    /// the shop item id, the count and the shop manager's current shop type. A shortfall broadcasts
    /// event 1137 instead.
    /// </summary>
    private void BuyItem()
    {
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.ItemFromWindow, true);
        int diamond = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.GetAllDiamond();
        if (diamond - m_taskDiamondNum >= 0)
        {
            HKRequestManager.getInstance().BuyShopItem(m_shopItemModel.id, m_buyNum,
                HKSingletonMonoBehaviour<HKShopManager>.GetInstance().shopType);
        }
        else
        {
            HKEventSystem.getInstance().broadcastEvent(1137, null);
        }
    }
}
