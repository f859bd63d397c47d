/*
 * Builds and refreshes the top-level menu each time the object is enabled. It fetches the level-1
 * function models, sorts them by order and creates or reuses one menu item per model id under the
 * table. Then it marks the first sorted entry selected, broadcasts it and re-lays out the table
 * and scroll view. Item clicks are forwarded as the same ShowMoreStrongMenuLayer broadcast.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 一级菜单
/// </summary>
public class HKMoreStrongMenuLayer : MonoBehaviour {

    public GameObject m_moreStrongMenuItem;

    public UITable m_table;

    public UISprite m_selectFlagSprite;

    public UIScrollView m_scrollView;

    /// <summary>
    /// Created menu items keyed by model id. The dictionary is not cleared on re-enable, so items
    /// persist across enables.
    /// </summary>
    private Dictionary<int ,HKMoreStrongMenuItem>m_moreStrongMenuItemDic = new Dictionary<int ,HKMoreStrongMenuItem>();

	// Use this for initialization
	void Start () {
        
	}

    /// <summary>
    /// OnEnable runs every time the object becomes active, so labels and the default selection are
    /// refreshed on each show.
    /// </summary>
    public void OnEnable()
    {
        InitWithLayer();
    }

    /// <summary>
    /// Forwards the clicked item as the event payload. A null item is ignored.
    /// </summary>
    private void ItemClick(HKMoreStrongMenuItem _menuItem)
    {
        if(_menuItem == null)
        {
            return;
        }

        //通知界面改变 
        HKEventSystem.getInstance().broadcastEvent(HKEventDefineEnum.ShowMoreStrongMenuLayer, _menuItem);
    }
    
    /// <summary>
    /// 初始化菜单界面
    /// </summary>
    private void InitWithLayer()
    {
        List<GuideFunctionModel> gList = HKSingletonMonoBehaviour<HKGuideFunctionDataManager>.GetInstance().GetGuideFunctionModeListByLevel(1);
        // Sorts by order ascending, for example orders 3, 1, 2 become 1, 2, 3. The default
        // selection below therefore comes from the lowest order.
        gList.Sort((GuideFunctionModel s1, GuideFunctionModel s2) =>
        {
            return s1.order.CompareTo(s2.order);
        });


        GuideFunctionModel model;

        // Acts as a marker for "not yet set". The list must be non-empty, or firstId stays -1 and
        // has no dictionary entry for the lookups below.
        int firstId = -1;
        for (int i = 0; i < gList.Count; i++)
        {
            model = gList[i];

            HKMoreStrongMenuItem ui = null;

            // An existing item is only re-initialised below, without a new subscription.
            if(m_moreStrongMenuItemDic.TryGetValue(model.id,out ui)){

            }else
            {
                GameObject go = GameObject.Instantiate(m_moreStrongMenuItem) as GameObject;

                go.transform.parent = m_table.transform;

                go.transform.localScale = Vector3.one;

                ui = go.GetComponent<HKMoreStrongMenuItem>();

                m_moreStrongMenuItemDic.Add(model.id,ui);

                ui.onItemClick += ItemClick;
            }

            if(firstId == -1)
            {
                firstId = model.id;
            }

            // Runs for both new and reused items, so their labels follow the current data.
            ui.InitWityLayer(model);
        }

        //默认效果
        m_moreStrongMenuItemDic[firstId].m_selectFalg = true;
        // The first item's flag was set directly, so its own click path does not run and its child
        // menu is not built here. Only the broadcast goes out.
        ItemClick(m_moreStrongMenuItemDic[firstId]);


        // Lays out the table after all items exist, then scrolls back to the start.
        m_table.Reposition();
        m_scrollView.ResetPosition();
    }

    /// <summary>
    /// 重置状态
    /// </summary>
    /// <param name="_menuItem"></param>
    public void ResetSelectState(HKMoreStrongMenuItem _menuItem)
    {
        // Keeps the flag of the given item and clears the flags of all the others. Passing null
        // clears every flag.
        foreach (var item in m_moreStrongMenuItemDic.Values)
        {
            if(item !=_menuItem)
            {
                item.m_selectFalg = false;
            }
        }
    }

}
