/*
 * Shows a first-level menu entry whose click toggles its selected flag and reports itself to the
 * owner's onItemClick callback. When the click leaves it selected, it builds child entries for its
 * model's type, lays them out in the grid and selects the first one. The child items are cached by
 * model id and reused on later clicks. Selecting a child broadcasts ShowMoreStrongMenuLayer with
 * this entry, and listeners can then read the chosen child through GetSelectChildMenuItem.
 * InitWityLayer must run before the first click, because building the children reads
 * m_guideFunctionModel.type.
 */
using System.Collections.Generic;
using UnityEngine;


/// <summary>
/// 一级菜单
/// </summary>
public class HKMoreStrongMenuItem : MonoBehaviour
{
    public UILabel m_menuLabel;

    [HideInInspector]
    public GuideFunctionModel m_guideFunctionModel;

    public delegate void OnItemClickDelegate(HKMoreStrongMenuItem _item);

    public OnItemClickDelegate onItemClick;

    public UIGrid m_grid;

    public HKMoreStrongChildMenuItem m_childMenuItem;             //子菜单

    /// <summary>
    /// Child items keyed by their model id. Entries are never removed, so a child built on one
    /// selection is reused on every later one.
    /// </summary>
    public Dictionary<int, HKMoreStrongChildMenuItem> m_moreStrongMenuItem = new Dictionary<int, HKMoreStrongChildMenuItem>();

    /// <summary>
    /// Holds 0 when the type has no children. Otherwise it holds the first child's id after a
    /// build, and SelectChildMenuItem updates it afterwards.
    /// </summary>
    public int m_selectId = 0;
    /// <summary>
    /// 选中点击
    /// </summary>
    public bool m_selectFalg = false;

    void Start()
    {
        UIEventListener.Get(gameObject).onClick += ItemClick;
    }

    void ItemClick(GameObject _gameObject)
    {
        if (onItemClick != null)
        {
            // The flag flips only when a callback is attached, so a click with no listener changes
            // nothing.
            m_selectFalg = !m_selectFalg;
            // The callback runs before the children are built, so the listener already sees the
            // toggled flag.
            onItemClick(this);

            //转换到最开始的子菜单界面
            if (m_selectFalg)
            {
                InitWithChildMenu();
            }
        }
    }

    /// <summary>
    /// 跳转到子界面
    /// </summary>
    private void InitWithChildMenu()
    {
        List<GuideFunctionModel> gList = HKSingletonMonoBehaviour<HKGuideFunctionDataManager>.GetInstance().GetChildFunctionModeListByType(m_guideFunctionModel.type);

        // With no children there is no grid change and no broadcast, and m_selectId is reset to 0.
        if(gList.Count == 0)
        {
            m_selectId = 0;
            return;
        }

        GuideFunctionModel model ;

        for (int i = 0; i < gList.Count; i++)
		{
            model = gList[i];
            // Ids that are already cached are skipped, so each child subscribes
            // SelectChildMenuItem only once.
            if(m_moreStrongMenuItem.ContainsKey(model.id))
            {
                continue;
            }else
            {
                HKMoreStrongChildMenuItem item = GameObject.Instantiate(m_childMenuItem) as HKMoreStrongChildMenuItem;

                item.gameObject.SetActive(true);

                item.transform.parent = m_grid.transform;

                // Setting transform.parent keeps the world scale, so the local scale is reset to
                // one under the grid.
                item.transform.localScale = Vector3.one;

                m_moreStrongMenuItem.Add(model.id, item);

                item.InitWityLayer(model);

                item.onItemClick += SelectChildMenuItem;
            }
		}

        m_grid.Reposition();

        // Each fresh selection goes back to the first child in list order, even if another child
        // was chosen earlier. For children [7, 9] with 9 chosen before, selecting again picks 7.
        m_selectId = gList[0].id;

        SelectChildMenuItem(m_selectId);
    }

    /// <summary>
    /// 选中子菜单
    /// </summary>
    /// <param name="_id"></param>
    private void SelectChildMenuItem(int _id)
    {
        // Every cached child is set to selected or not selected by comparing its model id. The
        // event fires only if some child matched _id.
        bool selecteFalg = false;

        foreach (var item in m_moreStrongMenuItem.Values)
        {
            if(item.m_guideFunctionModel.id == _id){
                selecteFalg = true;
                item.SelectState(true);
                m_selectId = item.m_guideFunctionModel.id;
            }else
            {
                item.SelectState(false);
            }
        }

        //通知界面改变
        if (selecteFalg)
        {
            // Passes this entry so listeners can fetch the chosen child with
            // GetSelectChildMenuItem.
            HKEventSystem.getInstance().broadcastEvent(HKEventDefineEnum.ShowMoreStrongMenuLayer, this);
        }
    }

    /// <summary>
    /// 选中的二级菜单
    /// </summary>
    /// <returns></returns>
    public HKMoreStrongChildMenuItem GetSelectChildMenuItem()
    {
        HKMoreStrongChildMenuItem item = null;
        // On a miss, TryGetValue leaves item null, so callers get null when no child matches
        // m_selectId.
        if(m_moreStrongMenuItem.TryGetValue(m_selectId,out item))
        {
        }

        return item;
    }

    /// <summary>
    /// 初始化界面
    /// </summary>
    /// <param name="_functionModel"></param>
    public void InitWityLayer(GuideFunctionModel _functionModel)
    {
        m_guideFunctionModel = _functionModel;

        m_menuLabel.text = m_guideFunctionModel.name_i18n;
    }
}
