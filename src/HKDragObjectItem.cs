/*
 * One cell of the dungeon layout: its room and grid position, the model placed on it, and the
 * gather and remove requests sent for it.
 */
using UnityEngine;

/// <summary>
/// 地牢布置界面的一个格子：房间、行列，格子上布置的模型和收取按钮
/// </summary>
public class HKDragObjectItem : MonoBehaviour
{
    public int roomId;
    public int indexH;
    public int indexV;
    public GameObject gatherButton;
    public HKDungeonModelBaseData modelData;

    //有产出未收取时显示收取按钮
    public void RefreshGatherButton()
    {
        // Shown only when a model is present and holds more than 0 uncollected gold.
        if (gatherButton != null) gatherButton.SetActive(modelData != null && modelData.m_gold > 0);
    }

    //收取这个格子所在房间(101240)
    public void OnGatherClick()
    {
        HKRequestManager.getInstance().reqDungeonGatherSingleRoom(roomId);
    }

    //撤下格子上的模型(101238)
    public void OnRemoveClick()
    {
        // No request is sent for an empty cell; otherwise the model is identified by its type and
        // id, not by its position.
        if (modelData != null) HKRequestManager.getInstance().reqDungeonRemoveModel(modelData.m_modelType, modelData.m_modelId);
    }
}
