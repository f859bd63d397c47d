/*
 * Drives the world boss window. Start localizes labels and wires click handlers, OnOpen asks
 * HKWorldBossManager for fresh data, and OnUpdateInfo fills the info panel, drop list and 3D boss
 * model from the manager once IsInit is true. FunctionButtons and Windows are parallel arrays, and
 * each Enter method first calls ShutAllWindowsState so each panel's visibility matches its toggle
 * before that panel's data is requested or built. Ranking rows are shown through ShutPaiHangBang,
 * goal rewards are built from the points reward table against the manager's claimed ids, and rank
 * rewards fill a pooled child window.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class HKWorldBossWindow : HKUIWindowBase, HKGuideCommpant
{
    public UILabel NewWB_LeftBtnName;
    public UILabel NewWB_LeftBtnName2;
    public UILabel NewWB_LeftBtnName3;
    public UILabel NewWB_LeftBtnName4;

    public HKRewardItem item_LeftShow;
    public UILabel NewWB_XiYouZuoQiSuiPian;
    public UILabel NewWB_WinName;

    public UISprite ElementUISprite;
    public UILabel BossNameUILabel;
    public UILabel EnterTimesUILabel;
    public UILabel NextBossName;
    public UILabel MiaoShulabe;

    /// <summary>
    /// Windows is parallel to FunctionButtons: Windows[i] is active exactly when FunctionButtons[i]
    /// is on, so it needs at least as many entries.
    /// </summary>
    public GameObject[] Windows;
    public UIGrid DropItemRoot;
    public HKRewardItem ItemPre;
    public TweenPosition RightWindow;
    /// <summary>
    /// Only indices 0 and 1 are addressed directly: OnOpen moves selection from 1 to 0, and
    /// EnterteamWindowByToggle turns 1 on.
    /// </summary>
    public UIToggle[] FunctionButtons;
    public UILabel RewardInfo;

    public AdvenceListContent ScrollContent;
    public AdvenceListContent ScrollContentMuBiao;
    public UISprite itemSelectSp;
    public Transform LockTarget;
    public UILabel L_CurJiFen;
    public UILabel L_AwardName;
    public UISprite btn_JiangLi;
    public GameObject M_MuBiao_Lv_Award;
    public UIGrid item_grid;
    /// <summary>
    /// Pool of rank reward rows reused by OnBtnJiangLI. It only grows, and rows past the current
    /// table size are hidden rather than destroyed.
    /// </summary>
    public List<HKWorldBossLvAwardItem> cacheItemList;


    public GameObject win_child_Lv_Award;
    public GameObject win_child_close;
    public UIScrollView sc_lv_award;
    public UILabel l_child_des;
    public UILabel l_child_self_des;
    public UILabel l_child_self_des2;
    public UILabel l_child_self_paiming;
    public UILabel l_child_self_tips;
    /// <summary>
    /// Ranking row that currently parents itemSelectSp, or null until the first row click.
    /// </summary>
    private HKWorldBossPaiHangItem currentItem;
    public UILabel l_saoDang_btnName;
    public UIButton btn_saoDang;

    public UILabel l_info_fubenjieshao;           //副本信息
    public UILabel l_info_self_fubenxiangqing;    //副本详细
    public UILabel l_info_self_huodongjiangli;   //活动奖励
    public UILabel l_info_self_daliangjinqian;   //大量金钱
    public UILabel l_info_self_daliangjinbi;     //大量金币
    public UILabel l_info_self_daliangjifen;     //大量积分
    public UILabel l_info_btn_tiaozhan;           //挑战按钮
    public UILabel l_info_btn_saodang;          //扫荡按钮
    public UILabel l_info_self_sapdangshuoming; //扫荡说明
    public UILabel l_info_self_yuansukezhi; //元素克制
    public UILabel l_info_self_saodangjuancount; //扫荡卷
    public GameObject btn_cheageShuXing;
    public UILabel l_cheageShuXing;
    public UILabel l_new_paiming;
    public UILabel l_new_paiming2;
    public UILabel l_new_paiming3;
    public UILabel l_new_paiming4;
    public UILabel l_new_paiming5;
    public UILabel l_new_paiming6;
    /// <summary>
    /// -1 matches no boss id, so the first OnUpdateInfo always builds the boss name, element icon
    /// and drop list.
    /// </summary>
    private int ShowBossId = -1;

    void Start()
    {
        // Registers with the guide manager under this type's full name.
        HKSingletonMonoBehaviour<HKGuideManager>.GetInstance().Register(this, this.gameObject, this.GetType().FullName);
        l_saoDang_btnName.text = HKI18NDefine.Translate_33;
        MiaoShulabe.text = HKI18NDefine.WB_Role_Tips;
        L_AwardName.text = HKI18NDefine.WB_JiangLi_Tips;
        l_child_des.text = HKI18NDefine.WB_Cur_Lv_Award_des;
        l_child_self_des.text = string.Format(HKI18NDefine.WB_Self_Des, HKSingletonMonoBehaviour<HKWorldBossManager>.GetInstance().Data.SelfJiFen);
        l_child_self_tips.text = HKI18NDefine.WB_Self_Tips;
        // Removing each handler before adding it leaves one subscription on the listener, even if
        // the same handler was already attached.
        UIEventListener.Get(btn_JiangLi.gameObject).onClick -= OnBtnJiangLI;
        UIEventListener.Get(btn_JiangLi.gameObject).onClick += OnBtnJiangLI;
        UIEventListener.Get(win_child_close.gameObject).onClick -= CloseChildWin;
        UIEventListener.Get(win_child_close.gameObject).onClick += CloseChildWin;
        UIEventListener.Get(btn_saoDang.gameObject).onClick -= ExecSaoDang;
        UIEventListener.Get(btn_saoDang.gameObject).onClick += ExecSaoDang;
        UIEventListener.Get(btn_cheageShuXing.gameObject).onClick += CheageShuXing;
        // The rank reward child window stays hidden until OnBtnJiangLI opens it.
        win_child_Lv_Award.SetActive(false);
        l_new_paiming.text = HKI18NDefine.WB_New_XinZneg;
        l_new_paiming2.text = HKI18NDefine.WB_New_XinZneg2;
        l_new_paiming3.text = HKI18NDefine.WB_New_XinZneg3;
        l_new_paiming4.text = HKI18NDefine.WB_New_XinZneg4;
        l_new_paiming5.text = HKI18NDefine.WB_New_XinZneg5;
        l_new_paiming5.text = HKI18NDefine.WB_New_XinZneg5;
        l_new_paiming6.text = HKI18NDefine.WB_New_XinZneg6;
        NewWB_WinName.text = HKI18NDefine.WB_New_XinZneg7;
        FanYiInit();
        l_cheageShuXing.text = HKI18NDefine.WB_New_TiaoZhengYuanSu;
    }

    private void FanYiInit()
    {
        NewWB_LeftBtnName.text = HKI18NDefine.NewWB_LeftBtnName;
        NewWB_LeftBtnName2.text = HKI18NDefine.NewWB_LeftBtnName2;
        NewWB_LeftBtnName3.text = HKI18NDefine.NewWB_LeftBtnName3;
        NewWB_LeftBtnName4.text = HKI18NDefine.NewWB_LeftBtnName4;
        NewWB_XiYouZuoQiSuiPian.text = HKI18NDefine.NewWB_RightName5;
    }

    private void CheageShuXing(GameObject go)
    {
        // Looks up the current boss's sprite info by its monster id and broadcasts event 1160 with
        // that element id, for whichever listener handles it.
        HKMonsterData boss = HKSingletonMonoBehaviour<HKWorldBossManager>.GetInstance().GetCurrentBossData();
        SpriteInfoModel model2 = HKSingletonMonoBehaviour<HKSpriteInfoDataManger>.GetInstance().GetSpriteInfoModel(boss.id);
        HKEventSystem.getInstance().broadcastEvent(1160, model2.element_id);
    }

    private void SetXiangQingInfo(int _shutTime, String _bossName, int _awardNum, int _bossId, string nextBossName)
    {
        l_info_fubenjieshao.text = HKI18NDefine.WB_info_fubenxiangqing;
        // The format takes the close time, the next boss's name and the reward count, in that
        // order; OnUpdateInfo passes 12 and 2.
        l_info_self_fubenxiangqing.text = string.Format(HKI18NDefine.WB_ui_Main_Tips, _shutTime, nextBossName, _awardNum);
        l_info_self_huodongjiangli.text = HKI18NDefine.WB_info_huodongjiangli;
        l_info_self_daliangjinqian.text = HKI18NDefine.WB_info_daliangjinbi;
        l_info_self_daliangjinbi.text = "Lots of EXP";
        l_info_self_daliangjifen.text = HKI18NDefine.WB_info_daliangjifen;
        l_info_btn_tiaozhan.text = HKI18NDefine.WB_info_btn_tiaozhan;
        l_info_btn_saodang.text = string.Format(HKI18NDefine.WB_info_btn_saodang);
        l_info_self_sapdangshuoming.text = HKI18NDefine.WB_ui_saodang_Tips1;
        ShutSaoDangCount();
        // Element text comes from the level parameter row keyed by boss id; with no row, the
        // coloured wrapper is shown empty.
        TableTimeFamBossLevelParam param = HKSingletonMonoBehaviour<HKDataTableTimeFamBossLevelParam>.GetInstance().GetById(_bossId);
        if (param != null)
        {
            l_info_self_yuansukezhi.text = string.Format("[3accbf]{0}[-]", param.res_element_i18n);
        }
        else
        {
            l_info_self_yuansukezhi.text = string.Format("[3accbf]{0}[-]", string.Empty);
        }
        SetZuoQiItem();
    }

    public void ShutSaoDangCount()
    {
        // Shows the owned count of item model 9411 over 1, e.g. 3 owned gives "3/1".
        int count = HKSingletonMonoBehaviour<HKRoleItemManager>.GetInstance().getCountByItemModelId(9411);
        l_info_self_saodangjuancount.text = count.ToString() + "/1";
    }

    private void ExecSaoDang(GameObject go)
    {
        HKDebug.Log("开始扫荡", "g", "HKDEBUG");
        // Sends the sweep request with argument 1; ShutSaoDangCount is the call that redraws the
        // ticket count.
        HKRequestManager.getInstance().GetTaiTanSaoDang(1);
    }

    //进入排行榜
    public void EnterPaiHangBangWindow()
    {
        // Panels are synced to the toggles before ranking list type 9 is requested.
        ShutAllWindowsState();
        HKRequestManager.getInstance().reqRankingListData(9);
    }



    //进入目标奖励界面
    public void EnterMuBiaoAwardWindow()
    {
        ShutAllWindowsState();
        ReturnMuBiaoJiangLiList();
    }

    public void ShutPaiHangBang(List<HKRankingListData> _list)
    {
        // The player's own rank is read from the ranking manager under the TaiTanYuanZheng type.
        l_child_self_paiming.text = string.Format(HKI18NDefine.WB_Self_PaiMing, HKSingletonMonoBehaviour<HKRankingDataManager>.GetInstance().myRanking[HKRankingListDefine.Type.TaiTanYuanZheng]);
        List<object> tempObjects = new List<object>();
        // setData takes a List<object>, so the typed rows are copied across.
        _list.ForEach(s => { tempObjects.Add(s); });
        ScrollContent.setData(tempObjects);
        // Removing before adding keeps one OnItemClick subscription however often the list is
        // refreshed.
        ScrollContent.onItemClick -= OnItemClick;
        ScrollContent.onItemClick += OnItemClick;
    }
    public void ReturnMuBiaoJiangLiList()
    {
        // Each points reward row becomes a list entry. MuBiaoAwardType is 4 when own points reach
        // its jifen and 3 when they do not, and 2 when its id is in the manager's claimed list,
        // which overrides both. E.g. with 500 points, a 300-point row is 4, an 800-point row is 3
        // and a claimed row is 2.
        List<TableTimeFamJiFenReward> tempjifenList = HKSingletonMonoBehaviour<HKDataTableTimeFamJiFenReward>.GetInstance().GetAll();
        List<HKRankingListData> tempList = new List<HKRankingListData>();
        tempjifenList.ForEach(s =>
        {
            HKRankingListData tempDa = new HKRankingListData();
            if (HKSingletonMonoBehaviour<HKWorldBossManager>.GetInstance().Data.SelfJiFen >= s.jifen)
            {
                tempDa.MuBiaoAwardType = 4;
            }
            else
            {
                tempDa.MuBiaoAwardType = 3;
            }
            tempDa.JiFenItem = s;
            // Scans the whole claimed list for every row, so cost grows with rows times claimed
            // ids.
            HKSingletonMonoBehaviour<HKWorldBossManager>.GetInstance().MuBiaoYiLingQuList.ForEach(b =>
            {
                if (s.id == b)
                {
                    tempDa.MuBiaoAwardType = 2;
                }
            });
            tempList.Add(tempDa);
        });
        List<object> tempObjects = new List<object>();
        tempList.ForEach(s => { tempObjects.Add(s); });
        ScrollContentMuBiao.setData(tempObjects);
    }

    public void OpenSmallAwardWindow(byte _id)
    {
        HKDebug.Log("奖励领取成功：" + _id, "g", "HKDEBUG");
        // Runs after a 0.5 second delay through HKToolsUtil and reads the reward row for _id at
        // that moment.
        HKSingletonMonoBehaviour<HKToolsUtil>.GetInstance().DelayExecute( 0.5f, () =>
        {
            TableTimeFamJiFenReward awardMode = HKSingletonMonoBehaviour<HKDataTableTimeFamJiFenReward>.GetInstance().GetById(_id);
            List<KeyValuePair<int, int>> tempValuePairs = new List<KeyValuePair<int, int>>();
            // add_goods is parsed as ';'-separated "itemId,count" pairs, e.g. "1001,5;1002,1"
            // gives two pairs. Each segment needs both integers for int.Parse to succeed.
            List<string> templist = new List<string>(awardMode.add_goods.Split(';'));

            templist.ForEach(s =>
            {
                string[] arr = s.Split(',');
                KeyValuePair<int, int> newpair = new KeyValuePair<int, int>(int.Parse(arr[0]), int.Parse(arr[1]));
                tempValuePairs.Add(newpair);
            });
            List<HKItemDataL> rewardItemList = new List<HKItemDataL>();
            for (int i = 0; i < tempValuePairs.Count; i++)
            {
                HKItemDataL tempData = new HKItemDataL();
                KeyValuePair<int, int> pair = tempValuePairs[i];
                HKItemDataBase itemBase = HKSingletonMonoBehaviour<HKItemDataManager>.GetInstance().GetItemDataById(pair.Key);
                // Ids unknown to the item manager are logged and left out, so the popup lists only
                // items that resolve.
                if (itemBase == null)
                {
                    HKDebug.Error("礼包下发了找不到的物品：" + pair.Key, "HKDEBUG");
                    continue;
                }
                tempData.itemModel = itemBase;
                tempData.itemModelId = pair.Key;
                // The count is narrowed to short, so values above 32767 do not fit.
                tempData.num = (short)(pair.Value);
                rewardItemList.Add(tempData);
            }
            var win = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow<HKGetItemWindow>(HKUIDefine.WindowType.GetItemWindow);
            win.SetItems(rewardItemList);
        });
    }

    public void ShutAllWindowsState()
    {
        // Refreshes both own-points labels and closes the 3D model window before switching panels.
        l_child_self_des2.text = l_child_self_des.text = string.Format(HKI18NDefine.WB_Self_Des, HKSingletonMonoBehaviour<HKWorldBossManager>.GetInstance().Data.SelfJiFen);
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.Role3DModelWindow, true);
        List<UIToggle> toggleList = new List<UIToggle>(FunctionButtons);
        toggleList.ForEach(s =>
        {
            // IndexOf pairs each toggle with the window at the same position in Windows.
            int index = toggleList.IndexOf(s);
            Windows[index].SetActive(s.value);
        });
    }

    private void CloseChildWin(GameObject go)
    {
        win_child_Lv_Award.SetActive(false);
    }

    void SetZuoQiItem()
    {
        List<TableTimeFamRankReward> zuoqiList = HKSingletonMonoBehaviour<HKDataTableTimeFamRankReward>.GetInstance().GetAll();
        string tempItem = string.Empty;
        string resualt = string.Empty;
        if (zuoqiList.Count > 0)
        {
            // Only the first rank reward row is read. After the loop, resualt holds the item id of
            // its last pair, e.g. "501,1;502,3" yields 502.
            tempItem = zuoqiList[0].add_goods;
        }
        List<string> tempList = new List<string>(tempItem.Split(';'));
        tempList.ForEach(s =>
        {
            string[] arr = s.Split(',');
            KeyValuePair<int, int> newpair = new KeyValuePair<int, int>(int.Parse(arr[0]), int.Parse(arr[1]));
            resualt = arr[0];
        });
        if (!String.IsNullOrEmpty(resualt))
        {
            item_LeftShow.gameObject.SetActive(true);
            HKItemDataBase itemDataModel = HKSingletonMonoBehaviour<HKItemDataManager>.GetInstance().GetItemDataById(int.Parse(resualt));
            string gradeImg = string.Empty;
            // The quality frame uses that item's grade image before SetShowInfo fills the rest.
            gradeImg = HKItemDefine.getGradeImg((byte)itemDataModel.grade);
            HKIconManager.SetImage(item_LeftShow.qualitySp1, HKAtlasDefine.COMMON_ICON, gradeImg);
            item_LeftShow.SetShowInfo(itemDataModel.id, 0, false, true);
        }
        else
        {
            item_LeftShow.gameObject.SetActive(false);
        }
    }

    private void OnBtnJiangLI(GameObject go)
    {
        HKDebug.Log("奖励面板被打开", "g", "HKDEBUG");
        win_child_Lv_Award.SetActive(true);
        List<TableTimeFamRankReward> templList = HKSingletonMonoBehaviour<HKDataTableTimeFamRankReward>.GetInstance().GetAll();
        HKWorldBossLvAwardItem itemObj;
        // Row i reuses cacheItemList[i] when it exists and instantiates M_MuBiao_Lv_Award only
        // beyond the pool, so reopening builds no duplicates.
        for (int i = 0; i < templList.Count; i++)
        {
            if (i < cacheItemList.Count)
            {
                itemObj = cacheItemList[i];
            }
            else
            {
                // The click parameter go is reused to hold the new instance.
                go = GameObject.Instantiate(M_MuBiao_Lv_Award) as GameObject;
                go.transform.parent = item_grid.transform;
                // Setting transform.parent keeps the world transform, so local position and scale
                // are reset to sit correctly under the grid.
                go.transform.localPosition = Vector3.zero;
                go.transform.localScale = Vector3.one;
                itemObj = go.GetComponent<HKWorldBossLvAwardItem>();
                cacheItemList.Add(itemObj);
            }

            if (!itemObj.gameObject.activeSelf)
            {
                itemObj.gameObject.SetActive(true);
            }
            itemObj.SetData(templList[i]);
        }

        // Pooled rows past the table size are hidden, e.g. 5 table rows and 7 cached rows hide
        // rows 5 and 6.
        if(templList.Count < cacheItemList.Count)
        {
            for(int j = templList.Count; j < cacheItemList.Count; j++)
            {
                cacheItemList[j].gameObject.SetActive(false);
            }
        }

        // Grid layout is redone after rows changed visibility, and the scroll view returns to its
        // start.
        item_grid.Reposition();
        sc_lv_award.ResetPosition();
    }

    public void BuyTimesButton()
    {
        // Buying is refused while unused entries remain; the one-button notice has an empty
        // callback.
        if (HKSingletonMonoBehaviour<HKWorldBossManager>.GetInstance().Data.EnterTimes > 0)
        {
            HKSingletonMonoBehaviour<HKDialogTools>.GetInstance().openoOneButtonDialogWindow((object i) =>
            {

            },"Entry tickets remain, please use it up to prevent wasting");
            return;
        }
        int NextNeedDamon = HKSingletonMonoBehaviour<HKWorldBossManager>.GetInstance().Data.NextNeedDamon;
        // NextNeedDamon of -1 means no further purchase is possible, and Translate_40 is shown
        // instead.
        if (NextNeedDamon != -1)
        {
            HKSingletonMonoBehaviour<HKDialogTools>.GetInstance().openCommonDialogWindow((bool r, object j) =>
            {
                if (r)
                {
                    // Diamonds are checked when the player confirms, not when the dialog opens.
                    // Too few diamonds broadcast event 1137 instead of sending the purchase.
                    if (HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.GetAllDiamond() >= NextNeedDamon)
                    {
                        HKRequestManager.getInstance().reqBuyTimeSpaceEnterTimes();
                    }
                    else
                    {
                        HKEventSystem.getInstance().broadcastEvent(1137, null);
                    }
                }
            }, string.Format("Confirm spend[77e8ef]{0}[-]diamonds to purchase Titan War entry ticket, you may purchase[77e8ef]{1}[-]time(s) more.", NextNeedDamon, HKSingletonMonoBehaviour<HKVIPDataController>.GetInstance().CurrentModel.count_skmj), null, "cancel", "confirm", NGUIText.Alignment.Center, false);
        }
        else
        {
            HKSingletonMonoBehaviour<HKDialogTools>.GetInstance().openoOneButtonDialogWindow((object i) =>
            {

            }, HKI18NDefine.Translate_40);
        }
    }

    public void EnterteamWindowByToggle()
    {
        // Turns on FunctionButtons[1], the same toggle OnOpen switches away from.
        FunctionButtons[1].value = true;
    }
    //排行榜器绑定
    void OnItemClick(BaseListItem _item)
    {
        if (_item == null)
        {
            return;
        }
        // Rows in this list are cast to HKWorldBossPaiHangItem, and the cast throws for any other
        // item type.
        HKWorldBossPaiHangItem ck = (HKWorldBossPaiHangItem)_item;
        HKLockTargetMenuWindow win = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow<HKLockTargetMenuWindow>(HKUIDefine.WindowType.LockTargetMenuWindow);
        if (win != null)
        {
            List<LockTargetMenuAction> actions = new List<LockTargetMenuAction>();
            // Look is always offered. The player's own row gets nothing else, while other players
            // also get message and forbid, plus a friend request unless already friends.
            actions.Add(LockTargetMenuAction.LookTarget);
            if (ck.data.Id != HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.id)
            {
                if (!HKSingletonMonoBehaviour<HKFriendsListDataManager>.GetInstance().Exist_Friend(ck.data.Id))
                {
                    actions.Add(LockTargetMenuAction.MakingFriend);
                }
                actions.Add(LockTargetMenuAction.SendMsg);
                actions.Add(LockTargetMenuAction.Forbidden);
            }
            HKFriendVo lockInfo = new HKFriendVo();
            lockInfo.player_id = ck.data.Id;
            lockInfo.player_name = ck.data.name;
            lockInfo.player_job = (HKSpriteDefine.HKPlayerState)ck.data.job;
            List<HKUIDefine.WindowType> delwin = new List<HKUIDefine.WindowType>();
            delwin.Add(HKUIDefine.WindowType.RankingListWindow);
            win.SetData(LockTarget.transform, lockInfo, actions, delwin, 3);
        }
        // Clicking the selected row again still opens the menu but leaves the highlight where it
        // is.
        if (currentItem == ck)
        {
            return;
        }
        if (currentItem != null)
        {
            itemSelectSp.enabled = false;
        }
        currentItem = ck;
        // itemSelectSp is reparented onto the clicked row so it moves with the row while
        // scrolling.
        itemSelectSp.transform.parent = currentItem.transform;
        itemSelectSp.transform.localPosition = Vector3.zero;
        itemSelectSp.enabled = true;
    }

    public void EnterTeamWindow()
    {
        ShutAllWindowsState();
        HKEventSystem.getInstance().showTeamListWindow(1);
    }

    public void TryEnterTeamWindow()
    {
        // EnterTeamWindow is passed as the callback to ReqNewInfo instead of being called
        // directly.
        HKSingletonMonoBehaviour<HKWorldBossManager>.GetInstance().ReqNewInfo(EnterTeamWindow);
    }

    public void EnterInfoWindow()
    {
        ShutAllWindowsState();
        // Panels switch before the IsInit check, so the info panel is filled only once manager
        // data exists.
        if (!HKSingletonMonoBehaviour<HKWorldBossManager>.GetInstance().IsInit)
        {
            return;
        }
        HKEventSystem.getInstance().broadcastEvent(HKClientEvent.refreshRiftListNum, null);
        OnUpdateInfo();
    }

    public void OnShowElementWindowButton(GameObject _button)
    {
        GameObject obj = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.ElementDesWindow);
        HKUIElementDesWindow win = obj.GetComponent<HKUIElementDesWindow>();
        win.SetData(HKSingletonMonoBehaviour<HKWorldBossManager>.GetInstance().Data.TodayBossId, "Boss property");
        // The 3D model window closes as soon as the element popup starts. The popup's callback
        // reopens it with the boss model, unless the world boss window has been closed meanwhile.
        win.Play(_button.transform.position, () =>
        {
            if (!HKSingletonMonoBehaviour<HKUIManager>.GetInstance().IsOpen(HKUIDefine.WindowType.WorldBossWindow))
            {
                return;
            }
            HKMonsterData boss = HKSingletonMonoBehaviour<HKWorldBossManager>.GetInstance().GetCurrentBossData();
            GameObject obj1 = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.Role3DModelWindow);
            HKRoleModelWindow win1 = obj1.GetComponent<HKRoleModelWindow>();
            win1.Play(boss.avatarid, true, 4, HKRoleModelWindow.PlayType.Normal);
        });
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.Role3DModelWindow, true);
    }
    public void CloseMe()
    {
        HKTeamListWindow window = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKTeamListWindow>(HKUIDefine.WindowType.TeamListWindow, true);
        // The world boss window closes only when the team list window's callback reports true.
        window.ReqCloseWindow((bool _isLeave) =>
        {
            if (_isLeave)
            {
                HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.WorldBossWindow, true);
            }
        });
    }
    public void ReturnButton()
    {
        CloseMe();
    }

    public override void OnOpen()
    {
        base.OnOpen();
        HKSingletonMonoBehaviour<HKWorldBossManager>.GetInstance().ReqNewInfo();
        // If data is already initialized and toggle 1 was left on, selection moves to toggle 0;
        // otherwise the right panel's slide tween replays from its start.
        if (HKSingletonMonoBehaviour<HKWorldBossManager>.GetInstance().IsInit)
        {
            if (FunctionButtons[1].value)
            {
                FunctionButtons[0].value = true;
            }
        }
        else
        {
            RightWindow.ResetToBeginning();
            RightWindow.PlayForward();
        }
    }

    public override void OnClose()
    {
        HKEventSystem.getInstance().broadcastEvent(HKClientEvent.refreshRiftListNum, null);
        bool _bool = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.Role3DModelWindow, true);
        base.OnClose();
        // The element icon and boss name stay hidden until OnUpdateInfo re-enables them.
        ElementUISprite.enabled = false;
        BossNameUILabel.enabled = false;
    }

    public void ShutEnterNum(int _num)
    {
        // The prefix and the count are concatenated, e.g. 3 appends "3".
        EnterTimesUILabel.text = HKI18NDefine.WB_Today_Enter_num + _num;
    }

    public override void OnUpdateInfo()
    {
        // Without manager data, the method logs an error and leaves the panel as it is.
        if (!HKSingletonMonoBehaviour<HKWorldBossManager>.GetInstance().IsInit)
        {
            HKDebug.Error("没有初始化就显示信息了，严重错误", "HKDEBUG");
            return;
        }
        ElementUISprite.enabled = true;
        BossNameUILabel.enabled = true;
        RewardInfo.text = string.Format("Double team up will get[2fdcd6]{0}[-]multiplied rewards；\n3 persons team up to get[2fdcd6]{1}[-] multiplied rewards.", HKGameParam.world_boss_add_radion_two, HKGameParam.world_boss_add_radion_three);
        HKMonsterData boss = HKSingletonMonoBehaviour<HKWorldBossManager>.GetInstance().GetCurrentBossData();
        HKMonsterData nextBoss = HKSingletonMonoBehaviour<HKWorldBossManager>.GetInstance().GetNextBossData();
        SetXiangQingInfo(12, boss.m_name_i18n, 2, boss.id, nextBoss.m_name_i18n);
        EnterTimesUILabel.text = HKI18NDefine.WB_Today_Enter_num + HKSingletonMonoBehaviour<HKWorldBossManager>.GetInstance().Data.EnterTimes;
        // Name, element icon and drops are rebuilt only when the boss differs from ShowBossId; the
        // model below is reopened and replayed on every call.
        if (ShowBossId != boss.id)
        {
            BossNameUILabel.text = boss.m_name_i18n;
            SpriteInfoModel model = HKSingletonMonoBehaviour<HKSpriteInfoDataManger>.GetInstance().GetSpriteInfoModel(boss.id);
            ElementUISprite.spriteName = HKIconDefine.GetIconNameByElement((HKSpriteDefine.HKElementDefine)model.element_id);
            // The button's normalSprite is set too, so its state changes restore the element icon.
            ElementUISprite.GetComponent<UIButton>().normalSprite = ElementUISprite.spriteName;
            // Old drop entries are destroyed, and one ItemPre clone is added per drop item id.
            HKFindTools.DestoryAllChildren(DropItemRoot.transform);
            foreach (int _info in HKSingletonMonoBehaviour<HKWorldBossManager>.GetInstance().Data.DropsItems)
            {
                GameObject _obj = NGUITools.AddChild(DropItemRoot.gameObject, ItemPre.gameObject);
                HKRewardItem _itemObj = _obj.GetComponent<HKRewardItem>();
                _itemObj.SetShowInfo(_info, 0, false, true);
                _obj.SetActive(true);
            }
            // repositionNow lays the grid out on its next update.
            DropItemRoot.repositionNow = true;
        }
        GameObject ui = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.Role3DModelWindow);
        HKRoleModelWindow window = ui.GetComponent<HKRoleModelWindow>();
        HKDebug.Log(boss.id, "g", "HKDEBUG");
        window.Play(boss.avatarid, true, 4, HKRoleModelWindow.PlayType.Normal);
        ShowBossId = boss.id;
    }

    /// <summary>
    /// Both guide interface members are empty, so guide steps do nothing in this window.
    /// </summary>
    public void GuideProgress(HKGuideBaseData _baseData)
    {
    }

    public void GuideClear()
    {
    }
}
