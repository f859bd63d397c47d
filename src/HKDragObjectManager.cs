/*
 * Controller for the dungeon layout page. On enable it matches each cell to the model at the same
 * room, row and column in the player's dungeon data, then refreshes the gather buttons and the
 * diamond surprise count. Server replies drive the rest: deploy and remove replies update the
 * matching cell, and gather replies zero the gold of the collected models before showing the
 * effect. Cells hold references to the same model objects as the dungeon data, so zeroing gold
 * through a cell also changes the shared data.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 地牢布置界面：把佣兵/陷阱拖到格子上，收取房间和模型的产出
/// </summary>
public class HKDragObjectManager : MonoBehaviour
{
    public HKDragCellitemManager m_dragCellItemManager;
    public GameObject m_wantAddModelObject;     //正在拖放要添加的模型
    public GameObject m_trapButtons;
    public GameObject m_mercenList;
    public GameObject m_roomIconButton;
    public GameObject m_gatherRoomButton;
    public GameObject m_gatherEffect;
    public UILabel m_diamondSurpriseLabel;

    //打开布置页时按地下城数据摆上模型
    void OnEnable()
    {
        HKDungeonModelData modelData = HKSingletonMonoBehaviour<HKDungeonNetData>.GetInstance().m_dungeonDataMyself.m_HKDungeonModelData;
        foreach (HKDragObjectItem cell in m_dragCellItemManager.cells)
        {
            // Cells with no model get null; if two models share a position, the first one in the
            // list is used.
            cell.modelData = modelData.m_modelList.Find(m => m.m_roomId == cell.roomId && m.m_indexH == cell.indexH && m.m_indexV == cell.indexV);
        }
        RefreshGatherOfModelButtons();
        RefreshGatherOfRoomButtons();
        RefreshDiamondSurpriseData();
    }

    //服务器确认布置：模型放进格子
    public void DeployModelBack(HKDungeonModelBaseData _data)
    {
        HKDragObjectItem cell = m_dragCellItemManager.GetCellItem(_data.m_roomId, _data.m_indexH, _data.m_indexV);
        // Only the cell is updated here; the dungeon data's model list and the gather buttons are
        // left as they are.
        if (cell != null) cell.modelData = _data;
        // The dragged preview object is destroyed once the server confirms the placement.
        if (m_wantAddModelObject != null) Destroy(m_wantAddModelObject);
        m_wantAddModelObject = null;
    }

    public void RemoveModelInDungeonBack(HKDungeonModelBaseData _data)
    {
        // The model is first removed from the shared data by type and id, then the cell at its
        // position is cleared.
        HKSingletonMonoBehaviour<HKDungeonNetData>.GetInstance().m_dungeonDataMyself.m_HKDungeonModelData.RemoveModelData(_data.m_modelType, _data.m_modelId);
        HKDragObjectItem cell = m_dragCellItemManager.GetCellItem(_data.m_roomId, _data.m_indexH, _data.m_indexV);
        if (cell != null)
        {
            cell.modelData = null;
            cell.RefreshGatherButton();
        }
    }

    public void InitTrapButtons(bool _show)
    {
        if (m_trapButtons != null) m_trapButtons.SetActive(_show);
    }

    public void RefreshMercenList()
    {
        // The mercenary list is hidden while a model is being dragged.
        if (m_mercenList != null) m_mercenList.SetActive(m_wantAddModelObject == null);
    }

    public void RefreshRoomIconButton(bool _show)
    {
        if (m_roomIconButton != null) m_roomIconButton.SetActive(_show);
    }

    public void RefreshGatherOfModelButtons()
    {
        foreach (HKDragObjectItem cell in m_dragCellItemManager.cells)
        {
            cell.RefreshGatherButton();
        }
    }

    //有任一模型有产出就显示一键收取
    public void RefreshGatherOfRoomButtons()
    {
        if (m_gatherRoomButton == null) return;
        // Example: one cell with 10 gold among many empty ones is enough to show the room gather
        // button.
        m_gatherRoomButton.SetActive(m_dragCellItemManager.cells.Exists(c => c.modelData != null && c.modelData.m_gold > 0));
    }

    public void RefreshDiamondSurpriseData()
    {
        if (m_diamondSurpriseLabel != null) m_diamondSurpriseLabel.text = HKSingletonMonoBehaviour<HKDungeonNetData>.GetInstance().m_dungeonDiamondSurpriseCount.ToString();
    }

    //收取了某个格子的产出
    public void PlayModelGatherEffect(int _indexH, int _indexV)
    {
        foreach (HKDragObjectItem cell in m_dragCellItemManager.cells)
        {
            // Only row and column are compared, not the room, so every cell at that row and column
            // in any room has its gold zeroed.
            if (cell.indexH == _indexH && cell.indexV == _indexV && cell.modelData != null) cell.modelData.m_gold = 0;
        }
        // Gather buttons keep their current state until RefreshGatherOfModelButtons or
        // RefreshGatherOfRoomButtons is called.
        ShowGatherAnimation();
    }

    //收取了这些房间的产出
    public void PlayRoomGatherEffect(List<int> _roomIds)
    {
        // 房间里的每个模型，不只是当前格子上的
        foreach (HKDungeonModelBaseData model in HKSingletonMonoBehaviour<HKDungeonNetData>.GetInstance().m_dungeonDataMyself.m_HKDungeonModelData.m_modelList)
        {
            // This walks the shared model list, so models that no cell currently points at are
            // zeroed too.
            if (_roomIds.Contains(model.m_roomId)) model.m_gold = 0;
        }
        ShowGatherAnimation();
    }

    public void ShowGatherAnimation()
    {
        // The effect object is only switched on here; nothing in this class switches it off.
        if (m_gatherEffect != null) m_gatherEffect.SetActive(true);
    }
}
