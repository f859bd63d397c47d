/*
 * Popup that lists every reward of a sign-in model in pooled cells made from itemTemplate. SetData
 * shows the popup, and a click on closeMask hides it again.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 签到奖励有多个物品时弹出的列表
/// </summary>
public class HKSignInMoreRewardUI : MonoBehaviour
{
    public UIGrid grid;
    /// <summary>奖励格子模板</summary>
    public HKRewardItem itemTemplate;
    public GameObject closeMask;

    private readonly List<HKRewardItem> cells = new List<HKRewardItem>();

    void Awake()
    {
        UIEventListener.Get(closeMask).onClick += go => gameObject.SetActive(false);
    }

    public void SetData(Table_SignInModel _model)
    {
        gameObject.SetActive(true);
        int i = 0;
        foreach (KeyValuePair<int, int> reward in _model.RewardItemList)
        {
            if (i >= cells.Count)
            {
                // New cells are made only when rewards outnumber the pool; later calls reuse them.
                cells.Add(NGUITools.AddChild(grid.gameObject, itemTemplate.gameObject).GetComponent<HKRewardItem>());
            }
            cells[i].gameObject.SetActive(true);
            cells[i].SetShowInfo(reward.Key, reward.Value, true, true, true);
            i++;
        }
        // i carries on from the reward loop, so with 2 rewards and 4 cells, cells 2 and 3 are
        // hidden.
        for (; i < cells.Count; i++)
        {
            cells[i].gameObject.SetActive(false);
        }
        grid.Reposition();
    }
}
