/*
 * Shows the 1v1 arena ranking in a pool of rows cloned from itemPre: OnOpen hides the title panel,
 * draws the list the data manager already holds, then requests a fresh one. SetData grows the pool
 * as needed and hides surplus rows rather than destroying them. OnTitleClick chooses a title id
 * from the title manager and passes it to titleItem.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 排行榜窗口：1V1竞技场排名(每行一个 HKJingJiChangRankingItem)，称号按钮打开主角称号的详情(HKTitleItemInstance)
/// </summary>
public class HKRankingListWindow : HKUIWindowBase
{
    public UIGrid grid;
    public HKJingJiChangRankingItem itemPre;    //行模板
    public HKTitleItemInstance titleItem;

    private readonly List<HKJingJiChangRankingItem> items = new List<HKJingJiChangRankingItem>();

    /// <summary>
    /// 先显示已有的排名，再向服务器要最新的(答复 C_101310)
    /// </summary>
    public override void OnOpen()
    {
        base.OnOpen();
        titleItem.gameObject.SetActive(false);
        SetData(HKSingletonMonoBehaviour<HKRankingDataManager>.GetInstance().jingJiChangRankingList);
        HKRequestManager.getInstance().reqJingJiChang1V1RankingList();
    }

    /// <summary>
    /// 一名一行，多出来的行隐藏
    /// </summary>
    public void SetData(List<HKJingJiChang1V1Define.RankingData> _list)
    {
        for (int i = 0; i < _list.Count; i++)
        {
            if (i >= items.Count)
            {
                // Clones are made only past the pool size, e.g. lists of 5 then 3 keep five rows
                // with the last two hidden.
                items.Add(NGUITools.AddChild(grid.gameObject, itemPre.gameObject).GetComponent<HKJingJiChangRankingItem>());
            }
            items[i].gameObject.SetActive(true);
            items[i].OnSetItemData(i, _list[i]);
        }
        for (int i = _list.Count; i < items.Count; i++)
        {
            items[i].gameObject.SetActive(false);
        }
        grid.repositionNow = true;
    }

    /// <summary>
    /// 称号按钮：显示正在显示的称号，没有就显示第一个已获得的；一个都没有时提示
    /// </summary>
    public void OnTitleClick()
    {
        HKTitleSystemDefine.TitleData data = HKSingletonMonoBehaviour<HKTitleManager>.GetInstance().data;
        int id = data.CurrentShowTitleID;
        foreach (HKTitleSystemDefine.TitleUnit unit in data.units.Values)
        {
            // Only used when no title is being shown; the first owned unit met in the dictionary's
            // order wins.
            if (id == 0 && unit.IsGet) id = unit.id;
        }
        if (id == 0)
        {
            HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("You have no title yet.", false);
            return;
        }
        titleItem.SetData(id);
    }

    public void OnCloseClick()
    {
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.RankingListWindow, false);
    }
}
