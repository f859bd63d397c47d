/*
 * Main dungeon window that shows one tab page at a time and keeps the header labels and red dot in
 * step with HKDungeonNetData. Opening the window resets it to the deploy page and refreshes
 * output, messages and the red dot. Tab buttons broadcast event 1118 with their own name, which
 * HKEventSystem.init routes to DungeonOpenLayer. Choosing the score tab requests the list from the
 * server, and choosing the battle tab marks every report as seen.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 地下城主窗口: 布置, 进攻匹配, 排行, 积分, 升级, 战报等分页, 同一时间只显示一个
/// </summary>
public class HKDungeonWindowManager : HKUIWindowBase
{
    public GameObject m_modelDeployObject;      //布置(拖拽)
    public GameObject m_matchPlayerObject;      //进攻匹配
    public GameObject m_rankListObject;         //产出排行
    public GameObject m_scoreListObject;        //积分排行
    public GameObject m_upgradeObject;          //升级
    public GameObject m_battleInfoObject;       //战报
    public GameObject m_mercenInfoObject;       //佣兵信息
    public GameObject m_mercenListInfoObject;   //房间佣兵列表
    public GameObject m_trapInfoObject;         //陷阱信息
    public GameObject m_redPointObject;
    public UILabel m_coinOutputLabel;
    public UILabel m_mercenOutputLabel;
    public UILabel m_messageLabel;
    public UILabel m_coinLabel;                 //等级和金币

    public override void OnOpen()
    {
        base.OnOpen();
        // An empty name matches no tab, so the window always opens on the deploy page.
        OpenLayer(string.Empty);
        RefreshOutputData();
        UpdateMessageLabel();
        UpdateRedPoint();
    }

    /// <summary>
    /// 按菜单按钮名打开分页, 未知名字回到布置页
    /// </summary>
    public void OpenLayer(string _layerName)
    {
        // Rebuilt on every call; the keys are the menu button names. The deploy page is kept out
        // of the map and handled separately, so it is the fallback for null, empty or unknown
        // names.
        Dictionary<string, GameObject> layers = new Dictionary<string, GameObject>
        {
            { "Button_Match", m_matchPlayerObject },
            { "Button_Rank", m_rankListObject },
            { "Button_Score", m_scoreListObject },
            { "Button_Upgrade", m_upgradeObject },
            { "Button_BattleInfo", m_battleInfoObject },
        };
        GameObject target;
        // Null is mapped to empty first, because TryGetValue throws ArgumentNullException on a
        // null key.
        if (!layers.TryGetValue(_layerName ?? string.Empty, out target))
        {
            target = m_modelDeployObject;
        }
        // Every mapped page is turned off except the target, so when the target is the deploy page
        // all of them go off.
        foreach (GameObject layer in layers.Values)
        {
            layer.SetActive(layer == target);
        }
        m_modelDeployObject.SetActive(target == m_modelDeployObject);
        if (target == m_scoreListObject)
        {
            // 积分排行每次打开都向服务器要(101244), 返回后 DungeonScoreRankList 填表
            HKRequestManager.getInstance().reqDungeonScoreList();
        }
        if (target == m_battleInfoObject)
        {
            // 打开战报即为已查看
            List<int> ids = new List<int>(HKDungeonNetData.GetInstance().m_dungeonBattleDataDic.Keys);
            ids.ForEach(id => HKDungeonNetData.GetInstance().m_dungeonBattleDataDic[id] = false);
        }
    }

    /// <summary>
    /// 金币箱和佣兵的产出
    /// </summary>
    public void RefreshOutputData()
    {
        // Index 1 is shown as the current amount and index 2 as the cap, e.g. {_, 30, 100} shows
        // "30 / 100"; index 0 is not read here.
        int[] coin = HKDungeonNetData.GetInstance().GetCoinBoxOutputPer();
        int[] mercen = HKDungeonNetData.GetInstance().GetMercenOutputPer();
        m_coinOutputLabel.text = string.Format("[c7e8ef]{0}[2fdcd6] / [-]{1}", coin[1], coin[2]);
        m_mercenOutputLabel.text = string.Format("[c7e8ef]{0}[2fdcd6] / [-]{1}", mercen[1], mercen[2]);
        HKDungeonBaseData baseData = HKDungeonNetData.GetInstance().m_dungeonDataMyself.m_HKDungeonBaseData;
        m_coinLabel.text = string.Format("Lv.{0}  Gold {1}", baseData.m_dungeonLevel, baseData.m_coinCount);
    }

    public void UpdateMessageLabel()
    {
        m_messageLabel.text = string.Format("[7eadb8]Messages [c7e8ef]{0}", HKDungeonNetData.GetInstance().m_hotMessageList.Count);
    }

    /// <summary>
    /// 产出满或有新战报时显示红点
    /// </summary>
    public void UpdateRedPoint()
    {
        int[] coin = HKDungeonNetData.GetInstance().GetCoinBoxOutputPer();
        int[] mercen = HKDungeonNetData.GetInstance().GetMercenOutputPer();
        int max = coin[2] + mercen[2];
        // Output is judged on the combined totals, e.g. coin 100/100 plus mercenary 10/20 gives
        // 110 < 120, so no dot from output yet. The max > 0 test keeps two zero caps from counting
        // as full.
        bool full = max > 0 && coin[1] + mercen[1] >= max;
        m_redPointObject.SetActive(full || HKDungeonNetData.GetInstance().HaveNewDataOfBattleDefense());
    }

    /// <summary>
    /// 分页菜单按钮(按钮名即分页名), 经事件 1118 打开, 战报为空时被拒
    /// </summary>
    public void OnLayerButtonClick()
    {
        // The button's GameObject name is the payload, so it must match a key in OpenLayer or the
        // deploy page opens.
        HKEventSystem.getInstance().broadcastEvent(1118, UIButton.current.name);
    }

    //一键收取全部房间
    public void OnGatherAllClick()
    {
        HKRequestManager.getInstance().reqDungeonGatherAllRoom();
    }

    //领取下一个钻石惊喜, 返回(101245)时记下这个序号
    public void OnDiamondSurpriseClick()
    {
        HKDungeonNetData netData = HKDungeonNetData.GetInstance();
        // The requested index is the count already recorded, i.e. the next one: with two recorded,
        // it requests index 2.
        netData.m_getDiamondSurpriseIndex = netData.m_getDiamondSurpriseIndexList.Count;
        HKRequestManager.getInstance().reqDungeonGetDiamondSurprise(netData.m_getDiamondSurpriseIndex);
    }

    //返回主城, 离开场景时关闭本窗口
    public void OnBackClick()
    {
        HKLoadSceneManager.GetInstance().LoadSceneByLoadingScene("HKScene_MainCity", null);
    }
}
