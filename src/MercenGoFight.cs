/*
 * Manages the three battle slots on the mercenary battle panel. SetData fills the first
 * PositionNum slots from the index dictionary, keyed by slot number from 1, and offers the rest
 * for purchase with a level and diamond price. Clicking a slot places the mercenary chosen on
 * entry (currBaseData) through ChangeItem. With none chosen, it broadcasts the list command, and
 * SetAddItem later places the first materialList entry into the clicked slot. Placing, removing
 * and buying are sent as server requests. AddMercenVerify stops two mercenaries with the same
 * configId from being in battle together.
 */
using System.Collections.Generic;
using SimpleNetSystem;
using UnityEngine;

/// <summary>
/// 这是出战界面的一些东西
/// </summary>
public class MercenGoFight : MonoBehaviour
{
    /// <summary>
    /// 用于储存需要出战的佣兵数对象
    /// </summary>
    public List<MercenGoFightItem> itemList;

    /// <summary>
    /// 左侧容器
    /// </summary>
    public GameObject leftContainer;

    /// <summary>
    /// 提示文本
    /// </summary>
    public UILabel labelTipMsg;

    public UIButton btnMercen3DModel;
    public UIButton btnAddAttr;
    bool showAddAttr;

    #region 开启的钻石和等级数
    /// <summary>
    /// 购买出战的钻石数
    /// </summary>
    int[] buyPositonForDiamond = new int[3] { 0, 50, 100 };
    /// <summary>
    /// 为开启出战的等级数
    /// </summary>
    int[] openPositonForGrade = new int[3] { 0, 20, 40 };
    #endregion

    private MercenGoFightItem currItem;

    private HKMercenBaseData currBaseData;//当前选择佣兵数据

    /// <summary>
    /// 属性
    /// </summary>
    public bool ShowAddAttr
    {
        get
        {
            return showAddAttr;
        }
        set
        {
            // Switching mode sets every slot alike and shows only the button that switches back.
            showAddAttr = value;

            btnMercen3DModel.gameObject.SetActive(showAddAttr);
            btnAddAttr.gameObject.SetActive(!showAddAttr);

            for (int i = 0; i < itemList.Count; i++)
            {
                itemList[i].ShowAddAttr = showAddAttr;
            }
        }
    }

    /// <summary>
    /// 读取数据
    /// </summary>
    void Awake()
    {
        // Slots raise these events with themselves as the argument.
        for (int i = 0, imax = itemList.Count; i < imax; i++)
        {
            itemList[i].OnAddClick += OnAddClick;
            itemList[i].OnDownClick += OnDownClick;
            itemList[i].OnBuyClick += OnBuyClick;
        }
        EventDelegate.Add(btnMercen3DModel.onClick, OnBtnClick);
        EventDelegate.Add(btnAddAttr.onClick, OnBtnClick);

    }

    private void OnBtnClick()
    {
        UIButton button = UIButton.current;
        if (button == btnMercen3DModel)
        {
            ShowAddAttr = false;
        }
        else if (button == btnAddAttr)
        {
            ShowAddAttr = true;
        }
    }

    /// <summary>
    /// 设置选中状态
    /// </summary>
    /// <param name="_data"></param>
    public void SetCurrData(HKMercenBaseData _data)
    {
        // Clears every slot's highlight before refilling, so no old selection survives a new
        // mercenary choice.
        for (int i = 0, imax = itemList.Count; i < imax; i++)
        {
            itemList[i].SetSelected(false);
        }
        SetData(_data);
    }

    /// <summary>
    /// 能够出战的佣兵数量
    /// </summary>
    /// <param name="_data"></param>
    public void SetData(HKMercenBaseData _data = null)
    {
        int num = HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().PositionNum;
        // Emptying the shared materialList on each refill drops any earlier pick from the list.
        HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().materialList.Clear();
        currBaseData = _data;
        //出战的
        MercenGoFightItem item;
        Dictionary<int, int> DicMerPos = HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().m_indexDic;
        for (int i = 0; i < num; i++)
        {
            item = itemList[i];
            item.ShowBuyPostion(false);
            // Slot i maps to dictionary key i + 1, and a missing key passes 0.
            if (DicMerPos.ContainsKey(i + 1))
            {
                item.SetData(DicMerPos[i + 1]);
            }
            else
            {
                item.SetData(0);
            }

            if (currBaseData != null)
            {
                itemList[i].ChangeAddLabel(false);
            }
            else
            {
                itemList[i].ChangeAddLabel(true);
            }
        }

        //可出战的
        for (int i = num; i < 3; i++)
        {
            // Slots from PositionNum up to the third are offered for purchase. For example,
            // PositionNum 1 offers the second and third slots at levels 20 and 40, for 50 and 100
            // diamonds.
            item = itemList[i];
            item.ShowBuyPostion(true);
            item.SetBuyMess(openPositonForGrade[i], buyPositonForDiamond[i]);
        }
    }

    /// <summary>
    /// 点击item时有人出战为下阵，无人时为显示佣兵列表界面
    /// </summary>
    /// <param name="item"></param>
    ///<returns>无返回值</returns>
    public void OnItemClick(MercenGoFightItem item)
    {
        // Slot indexes start at 1, like the dictionary keys, so an index above PositionNum is a
        // locked slot. OnDownClick sends index 0 to take a mercenary out.
        if (item.m_CurrIndex > HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().PositionNum)
        {
            HKDebug.LogOrange("这个位置未开启", "HKDEBUG");
            return;
        }

        if (currItem != null && currItem != item)
        {
            currItem.SetSelected(false);
        }
        currItem = item;
        // When a mercenary was chosen on entry, ChangeItem takes over the click and the slot is
        // not highlighted.
        if (ChangeItem()) return;
        currItem.SetSelected(true);
    }

    /// <summary>
    /// 添加按钮监听事件
    /// </summary>
    /// <param name="item"></param>
    private void OnAddClick(MercenGoFightItem item)
    {
        if (item.m_CurrIndex > HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().PositionNum)
        {
            HKDebug.LogOrange("这个位置未开启", "HKDEBUG");
            return;
        }

        if (currItem != null && currItem != item)
        {
            currItem.SetSelected(false);
        }
        currItem = item;
        if (ChangeItem()) return;
        //显示出战佣兵列表
        HKEventSystem.getInstance().broadcastEvent(HKUICommandDefine.COMMAND_SEND_MERCENLIST_GROW, 3, 1);
        Set3DActive(false);
    }

    /// <summary>
    /// 点击购买时的回调方法
    /// </summary>
    /// <param name="item"></param>
    private void OnBuyClick(MercenGoFightItem item)
    {
        int num = HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().PositionNum;
        // Slots must be bought in order. With PositionNum 1, index 2 passes and index 3 gets the
        // message. The price is buyPositonForDiamond[PositionNum], here 50 diamonds.
        if (item.m_CurrIndex > num + 1)
        {
            HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("Please open mercenary battle slot in sequence");
            return;
        }
        int diamond = buyPositonForDiamond[num];
        if (HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.GetAllDiamond() < diamond)
        {
            HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg(string.Format("Need to spend[77e8ef]{0}[-]diamond(s) to unlock", diamond));
            return;
        }
        // The dialog hands the choice to the static callback. The purchase request itself carries
        // no slot or price.
        HKSingletonMonoBehaviour<HKDialogTools>.GetInstance().openCommonDialogWindow(callback, string.Format("Confirm spend[77e8ef]{0}[-]diamond(s) to unlock?", diamond));
        return;

    }

    public static void callback(bool isYes, object param)
    {
        if (isYes)
        {
            //向服务器请求数据
            HKRequestManager.getInstance().MercenBuyPostion();
        }
    }

    /// <summary>
    /// 切换佣兵
    /// </summary>
    /// <returns></returns>
    private bool ChangeItem()
    {

        // Returns true whenever a mercenary was chosen on entry, so the click is used up. A
        // different id sends a placement request, the same id only refreshes, and a failed check
        // also ends the click.
        if (currBaseData != null)
        {
            //进行替换
            if (currBaseData.id != currItem.m_CurrMercenId)
            {
                // Passing the slot's current occupant lets a mercenary replace one with the same
                // configId.
                if (!AddMercenVerify(currBaseData, currItem.tempBaseData)) return true;
                //发送替换协议并且刷新
                HKAudio.Play("Sound_UI_Mercen_SetFight", 1f);
                HKRequestManager.getInstance().MercenIndex(currBaseData.id, currItem.m_CurrIndex);
            }
            else
            {
                SetData();
            }
            return true;
        }

        return false;
    }

    public void SetAddItem()
    {
        List<HKMercenBaseData> list = HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().materialList;
        if (list.Count == 0)
        {
            HKDebug.LogOrange("添加出战佣兵错误", "HKDEBUG");
            return;
        }
        // Only the first materialList entry is used; an empty list is logged and ignored.
        if (!AddMercenVerify(list[0])) return;
        //向服务器请求数据
        HKAudio.Play("Sound_UI_Mercen_SetFight", 1f);
        HKRequestManager.getInstance().MercenIndex(list[0].id, currItem.m_CurrIndex);
    }

    /// <summary>
    /// 添加佣兵时的验证
    /// </summary>
    private bool AddMercenVerify(HKMercenBaseData addMercen, HKMercenBaseData itemMercen = null)
    {
        Dictionary<int, int> dic = HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().m_indexDic;
        // A mercenary already in any slot skips the config check, so moving it between slots is
        // allowed.
        if (dic.ContainsValue(addMercen.id))
        {
            return true;
        }
        int configId = itemMercen == null ? 0 : itemMercen.configId;
        HKMercenBaseData mercen;
        foreach (var item in dic)
        {
            mercen = HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().GetMercenBaseDataById(item.Value);
            // For example, adding config 7 while a slot holds config 7 fails, unless the target
            // slot's occupant is that config 7. Failure also drops the entry choice and restores
            // the add label.
            if (mercen.configId == addMercen.configId && addMercen.configId != configId)
            {
                currBaseData = null;
                currItem.ChangeAddLabel(true);
                HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("Unable to put same mercenary in battle");
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// 下阵的回调方法
    /// </summary>
    /// <param name="item"></param>
    private void OnDownClick(MercenGoFightItem item)
    {
        //发送协议
        HKAudio.Play("Sound_UI_Mercen_UnFight", 1f);
        // Index 0 takes the mercenary out of battle.
        HKRequestManager.getInstance().MercenIndex(item.m_CurrMercenId, 0);
    }

    /// <summary>
    /// 开启人物模型接口
    /// </summary>
    public void Set3DActive(bool b)
    {

        MercenGoFightItem item;
        for (int i = 0, imax = itemList.Count; i < imax; i++)
        {
            item = itemList[i];
            if (item.m_CurrMercenId == 0) continue;
            // An occupied slot in attribute mode ends the loop and leaves later models as they
            // are. Since ShowAddAttr sets all slots alike, no model changes in that mode.
            if (item.ShowAddAttr) return;
            item.m_3dMercenLModel.gameObject.SetActive(b);
        }
    }

    /// <summary>
    /// 禁用出战物体
    /// </summary>
    public void OnDisableItem3dModel()
    {
        for (int i = 0; i < itemList.Count; i++)
        {
            itemList[i].DestroyM_3dModelObject();
        }
    }

    public void ChangeLabelTipMsg(bool b)
    {
        labelTipMsg.gameObject.SetActive(b);
    }

}
