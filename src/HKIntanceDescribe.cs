/*
 * SetShowInfo stores the instance id, fills the name and stamina cost from HKInstanceModelManager,
 * shows the best-pass record from HKChapterDataManager and switches to the plain enter layer. The
 * two Open methods each show one enter layer and hide the other enter layer and the sweep layer.
 * The nested sweep layer reads the sweep reward stored under key 1 and the sweep-ticket count,
 * reusing a pool of reward cells.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 关卡说明窗口：关卡信息、最佳通关、进入(带佣兵)层和扫荡层
/// </summary>
public class HKIntanceDescribe : HKUIWindowBase
{
    /// <summary>
    /// 扫荡层：扫荡券数量和扫荡奖励
    /// </summary>
    public class QuickAttackLayer : MonoBehaviour
    {
        public UILabel ticketNumLabel;
        public UILabel expLabel;
        public UILabel goldLabel;
        public UIGrid rewardGrid;
        public HKMaterialItem itemTemplate;

        /// <summary>
        /// Reward cells created so far; they are reused across calls, and this class only adds to
        /// the list.
        /// </summary>
        private readonly List<HKMaterialItem> cells = new List<HKMaterialItem>();

        /// <summary>
        /// 刷新扫荡券数量
        /// </summary>
        public void RefreshItemNum()
        {
            ticketNumLabel.text = HKSingletonMonoBehaviour<HKRoleItemManager>.GetInstance().getCountByItemModelId(HKItemDefine.SaoDanJuan_Id).ToString();
        }

        /// <summary>
        /// 显示最近一次扫荡(默认关卡)的奖励
        /// </summary>
        public void ShowRewardItems()
        {
            HKInstanceQuickAttackReward reward;
            // Reads only key 1; if no reward is stored, the labels and cells keep their previous
            // content.
            if (!HKSingletonMonoBehaviour<HKChapterDataManager>.GetInstance().m_quickAttackRewardDic.TryGetValue(1, out reward))
            {
                return;
            }
            expLabel.text = reward.m_exp.ToString();
            goldLabel.text = reward.m_gold.ToString();
            for (int i = 0; i < reward.m_items.Count; i++)
            {
                if (i >= cells.Count)
                {
                    // Grows the pool on demand by cloning itemTemplate under the grid.
                    cells.Add(NGUITools.AddChild(rewardGrid.gameObject, itemTemplate.gameObject).GetComponent<HKMaterialItem>());
                }
                cells[i].gameObject.SetActive(true);
                cells[i].SetData(reward.m_items[i]);
            }
            // Hides leftover cells: with 5 cells and a 3-item reward, cells 3 and 4 are hidden.
            for (int i = reward.m_items.Count; i < cells.Count; i++)
            {
                cells[i].gameObject.SetActive(false);
            }
            // Lays out the grid again after cells were added or toggled.
            rewardGrid.Reposition();
            RefreshItemNum();
        }
    }

    public QuickAttackLayer m_quickAttackLayer;
    /// <summary>进入关卡的层</summary>
    public GameObject m_enterInstanceLayer;
    /// <summary>带佣兵进入关卡的层</summary>
    public GameObject m_enterInstanceLayer_Mercen;
    public UILabel m_nameLabel;
    public UILabel m_costLabel;
    public UILabel m_bestPassLabel;

    /// <summary>当前显示的关卡</summary>
    public int m_instanceId;

    /// <summary>
    /// 显示一个关卡的说明
    /// </summary>
    public void SetShowInfo(int _instanceId)
    {
        // Set first, because RefreshBestPass and OpenTuiJianMercen read m_instanceId.
        m_instanceId = _instanceId;
        HKInstanceModel model = HKSingletonMonoBehaviour<HKInstanceModelManager>.GetInstance().GetInstanceModelById(_instanceId);
        // A missing model leaves the name and cost labels showing the previous instance's values.
        if (model != null)
        {
            m_nameLabel.text = model.instance_name_i18n;
            m_costLabel.text = model.cost_physical.ToString();
        }
        RefreshBestPass();
        // Every newly shown instance starts on the plain enter layer.
        OpenEnterInstanceLayer();
    }

    /// <summary>
    /// 切回进入关卡层
    /// </summary>
    public void OpenEnterInstanceLayer()
    {
        m_quickAttackLayer.gameObject.SetActive(false);
        m_enterInstanceLayer_Mercen.SetActive(false);
        m_enterInstanceLayer.SetActive(true);
    }

    /// <summary>
    /// 返回：关闭说明窗口
    /// </summary>
    public void BackAddCloseWindow()
    {
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.Instance_DefaultDiscribe, true);
    }

    /// <summary>
    /// 切回进入关卡(带佣兵)层
    /// </summary>
    public void OpenEnterInstanceLayer_Mercen()
    {
        m_quickAttackLayer.gameObject.SetActive(false);
        m_enterInstanceLayer.SetActive(false);
        m_enterInstanceLayer_Mercen.SetActive(true);
    }

    /// <summary>
    /// 进入关卡按钮: 先打开本关的推荐佣兵阵容, 由它开始战斗
    /// </summary>
    public void OpenTuiJianMercen()
    {
        HKEventSystem.getInstance().ShowTuiJianElementLayerByInstacen(m_instanceId);
    }

    /// <summary>
    /// 刷新本关的最佳通关记录
    /// </summary>
    public void RefreshBestPass()
    {
        HKInstanceBestPass best = HKSingletonMonoBehaviour<HKChapterDataManager>.GetInstance().m_InstanceBastPass;
        // Only one record is held; a record for another instance clears the label.
        if (best == null || best.m_instanceId != m_instanceId)
        {
            m_bestPassLabel.text = string.Empty;
            return;
        }
        // For a player name X and a time of 42 this shows "X  42s", with two spaces.
        m_bestPassLabel.text = string.Format("{0}  {1}s", best.m_playerName, best.m_passTime);
    }
}
