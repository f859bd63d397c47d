/*
 * Coordinates the mercenary soul list and the guild soul donation window. comeFrome records which
 * screen opened the list and is read by HKMercenHunListWindow to pick its layout. selectedItemList
 * holds the current pick and materialList the confirmed donation material. Most other methods
 * receive results and pass them to HKGuildMercenDonationWindow, doing nothing when that window is
 * not open. The two reward methods build HKItemDataL lists and open the get-item window only when
 * it is not already showing.
 */
using System.Collections.Generic;
using UnityEngine;

public class HKMercenHunListManager : HKSingletonMonoBehaviour<HKMercenHunListManager> {
    public enum ComFrome {
        MercenDetailWin = 1,
        GuildMercenWin = 2,
    }

    /// <summary>
    /// Defaults to the detail screen until ShowMercenHunList sets it.
    /// </summary>
    public ComFrome comeFrome = ComFrome.MercenDetailWin;
    /// <summary>
    /// Cleared by HKMercenHunListWindow.SetData and read by each HKMercenHunItem to draw its
    /// selection frame.
    /// </summary>
    public List<MercenHunItemModel> selectedItemList = new List<MercenHunItemModel>();
    /// <summary>
    /// Filled only by the list's confirm button in guild mode; RequestDonation sends only its first
    /// entry.
    /// </summary>
    public List<MercenHunItemModel> materialList = new List<MercenHunItemModel>();           //材料列表,比如公会捐献只能选一种材料

    /// <summary>
    /// 事件1141 (打开来源): 佣兵界面详情页里或公会捐献窗口里的佣兵之魂列表
    /// </summary>
    public void ShowMercenHunList(object _obj) {
        // The event argument is unboxed as an int and cast, so 2 picks guild mode and 1 the detail
        // screen.
        comeFrome = (ComFrome)(int)_obj;
        HKMercenHunListWindow list;
        if (comeFrome == ComFrome.GuildMercenWin) {
            // 公会模式: 捐献窗口里的列表
            if (!HKSingletonMonoBehaviour<HKUIManager>.GetInstance().IsOpen(HKUIDefine.WindowType.GuildMercenDonationWindow)) return;
            // In guild mode the list is embedded in the donation window and is switched on here
            // before it is opened.
            list = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow(HKUIDefine.WindowType.GuildMercenDonationWindow, true).GetComponent<HKGuildMercenDonationWindow>().m_hunList;
            list.gameObject.SetActive(true);
        } else {
            var window = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow(HKUIDefine.WindowType.MercenWindow, false);
            if (window == null) return;
            // Searches inactive children too, so a hidden list inside the detail view is still
            // found.
            list = window.GetComponent<HKMercenWindowManager>().detailInfo.m_mercenHunObject.GetComponentInChildren<HKMercenHunListWindow>(true);
        }
        // 详情模式打开时会选中第一项, 没有魂时不打开
        if (list != null && HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().GetMercenHunItemModels().Count > 0) list.OnOpen();
    }

    /// <summary>
    /// 事件1205 (来源): 公会模式的列表收起
    /// </summary>
    public void CloseMercenHunList(object _obj) {
        // Only guild mode hides anything; the detail-screen list is left as is.
        if ((ComFrome)_obj != ComFrome.GuildMercenWin || !HKSingletonMonoBehaviour<HKUIManager>.GetInstance().IsOpen(HKUIDefine.WindowType.GuildMercenDonationWindow)) return;
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow(HKUIDefine.WindowType.GuildMercenDonationWindow, true).GetComponent<HKGuildMercenDonationWindow>().m_hunList.gameObject.SetActive(false);
    }

    /// <summary>
    /// 请求捐献
    /// </summary>
    public void RequestDonation() {
        // Nothing is sent until a material has been confirmed.
        if (materialList.Count == 0) return;
        var model = materialList[0];
        HKRequestManager.getInstance().SendGuildMercenHunMsg(model.itemId);
    }
    /// <summary>
    /// 请求捐献返回
    /// </summary>
    public void RequestDonationBack(int id, int mercenHunId) {
        // Builds a row for the local player from the hero's data, with donationNum 0 and lastTime
        // set to gmc_continue_time, and appends it to the open window.
        if (!HKSingletonMonoBehaviour<HKUIManager>.GetInstance().IsOpen(HKUIDefine.WindowType.GuildMercenDonationWindow)) return;
        var window = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow(HKUIDefine.WindowType.GuildMercenDonationWindow, true).GetComponent<HKGuildMercenDonationWindow>();
      
        GuildMercenDonationItemModel model = new GuildMercenDonationItemModel();
        var roleData = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data;
        model.id = id;
        model.roleId = roleData.id;
        model.MemberName = roleData.m_name_i18n;
        model.grade = (int)roleData.level;
        model.job = roleData.occupation;
        model.guildPlace = HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().place;
        model.mercenHunId = mercenHunId;
        model.donationNum = 0;
        model.lastTime = HKGameParam.gmc_continue_time;
        window.AddItem(model);
    }

    /// <summary>
    /// Replaces the donation window's rows with the given list, only while that window is open.
    /// </summary>
    public void SetDataList(List<GuildMercenDonationItemModel> list) {
        if (!HKSingletonMonoBehaviour<HKUIManager>.GetInstance().IsOpen(HKUIDefine.WindowType.GuildMercenDonationWindow)) return;
        var window = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow(HKUIDefine.WindowType.GuildMercenDonationWindow, true).GetComponent<HKGuildMercenDonationWindow>();
        window.SetData(list);
    }
    /// <summary>
    /// 领取公会魂结晶
    /// </summary>
    public void ReceiveGuildMercenHunBack(int mercenHunId) {
        // When the get-item window is already open this does nothing, so the reward is not
        // displayed.
        var win = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKGetItemWindow>(HKUIDefine.WindowType.GetItemWindow, true);
        if (!win.IsOpen) {
            var dataTable = HKSingletonMonoBehaviour<HKGuildMCDonateModelManager>.GetInstance().GetGuildMCDonateTableById(mercenHunId);
            var mapModel = CommonTools.ParseGoodItem(dataTable.donate_reward);
            List<HKItemDataL> list = new List<HKItemDataL>();
            HKItemDataL model = new HKItemDataL();
            // The window lists the soul item itself with count 1; if its item data is missing, no
            // window opens.
            model.itemModel = HKSingletonMonoBehaviour<HKItemDataManager>.GetInstance().GetItemDataById(mercenHunId);
            if (model.itemModel == null) {
                return;
            }
            model.itemModelId = mercenHunId;
            model.num = 1;
            list.Add(model);
            // The window is opened before SetItems fills it.
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.GetItemWindow, false);
            win.SetItems(list);
        }
    }
    /// <summary>
    /// 捐献了魂结晶，获得奖励
    /// </summary>
    public void DonationMercenHunGetReward(int mercenHunId) {
        var win = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKGetItemWindow>(HKUIDefine.WindowType.GetItemWindow, true);
        if (!win.IsOpen) {
            var dataTable = HKSingletonMonoBehaviour<HKGuildMCDonateModelManager>.GetInstance().GetGuildMCDonateTableById(mercenHunId);
            var mapModel = CommonTools.ParseGoodItem(dataTable.donate_reward);
            HKItemDataL model = null;
            List<HKItemDataL> list = new List<HKItemDataL>();
            // Each reward entry's key and value are parsed as ints, e.g. key "12" with value "3"
            // shows item 12 times 3. Entries with no item data are skipped, and a non-numeric
            // string makes int.Parse throw.
            foreach (var keyValuePair in mapModel) {
                model = new HKItemDataL();
                model.itemModel = HKSingletonMonoBehaviour<HKItemDataManager>.GetInstance().GetItemDataById(int.Parse(keyValuePair.Key));
                if (model.itemModel == null) {
                    continue;
                }
                model.itemModelId = int.Parse(keyValuePair.Key);
                model.num = int.Parse(keyValuePair.Value);
                list.Add(model);
            }
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.GetItemWindow, false);
            win.SetItems(list);
        }
    }
    

    public void RemoveItem(int id,int type) {
        if (!HKSingletonMonoBehaviour<HKUIManager>.GetInstance().IsOpen(HKUIDefine.WindowType.GuildMercenDonationWindow)) return;
        var window = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow(HKUIDefine.WindowType.GuildMercenDonationWindow, true).GetComponent<HKGuildMercenDonationWindow>();
        window.DeleteItem(id,type);
    }
    /// <summary>
    /// 公会佣兵界面可以刷新疲劳值
    /// </summary>
    public void ChangeFatigueNum() {
        if (!HKSingletonMonoBehaviour<HKUIManager>.GetInstance().IsOpen(HKUIDefine.WindowType.GuildMercenDonationWindow)) return;
        var window = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow(HKUIDefine.WindowType.GuildMercenDonationWindow, true).GetComponent<HKGuildMercenDonationWindow>();
        window.ChangeFatigueNum();
    }

    /// <summary>
    /// Forwards a donation cooldown value to the open donation window.
    /// </summary>
    public void ChangeDonationCD(int cd) {
        if (!HKSingletonMonoBehaviour<HKUIManager>.GetInstance().IsOpen(HKUIDefine.WindowType.GuildMercenDonationWindow))
            return;
        var window = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow(HKUIDefine.WindowType.GuildMercenDonationWindow, true).GetComponent<HKGuildMercenDonationWindow>();
        window.ChangeDonationCD(cd);
    }

    /// <summary>
    /// Checks locally before asking the server. The soul must be a key in m_mercenHunNetData;
    /// otherwise a message names it in its grade color, or a generic message is shown if its item
    /// data is missing.
    /// </summary>
    public void DonationGuildMercenHun(GuildMercenDonationItemModel model) {
        //如果没有佣兵之魂或者数量不够，提示
        //如果放不下佣兵之魂，提示
        if (!HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().m_mercenHunNetData.ContainsKey(model.mercenHunId)) {
            var dataTemplate = HKSingletonMonoBehaviour<HKItemDataManager>.GetInstance().GetItemDataById(model.mercenHunId);
            if (dataTemplate != null) {
                string colorNeedName = string.Format("[{0}]{1}[-]", HKItemDefine.getGradeFontColor_Str((byte)dataTemplate.grade), dataTemplate.name_i18n);
                HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg(string.Format("You don't have{0}，unable to donate", colorNeedName), false);
            } else {
                HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("You don't have this mercenary spirit，unable to donate", false);
            }
            return;
        }
        var dataTable = HKSingletonMonoBehaviour<HKGuildMCDonateModelManager>.GetInstance().GetGuildMCDonateTableById(model.mercenHunId);
        if (dataTable != null) {
            var fatigueNum = HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().GuildMercenHunFatigueNum;
            // Donation is refused when current fatigue plus this row's donationNum exceeds
            // gmc_tired_value; e.g. 8 plus 3 against 10 is refused, 7 plus 3 passes. Without a
            // table entry this check is skipped and the request is sent.
            if (fatigueNum + model.donationNum > HKGameParam.gmc_tired_value) {
                HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("space insufficient，unable to donate this mercenary soul", false);
                return;
            }
        }

        HKRequestManager.getInstance().DonationGuildMercenHun(model.id);
    }
}
