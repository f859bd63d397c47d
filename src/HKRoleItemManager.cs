/*
 * Holds the hero's items keyed by slot position, answers queries over them, and sends use and sell
 * requests to the server. Every query reads the one items dictionary: the equipped-slot queries
 * walk a range of positions, and the others scan all values. Nothing here adds to or updates the
 * dictionary. The two request methods only send messages and leave the change to the server's
 * reply.
 */
using System.Collections.Generic;
using HKNetCore;

/// <summary>
/// 主角的物品：位置 -> 物品。1-8 身上装备，9-11 时装，其余在背包
/// </summary>
public class HKRoleItemManager : HKSingletonMonoBehaviour<HKRoleItemManager>
{
    private Dictionary<int, HKItemDataL> items = new Dictionary<int, HKItemDataL>();

    /// <summary>
    /// Returns the live dictionary itself, so any change a caller makes shows up in every later
    /// query.
    /// </summary>
    public Dictionary<int, HKItemDataL> getItems()
    {
        return items;
    }

    public HKItemDataL getItemByPostion(int _postion)
    {
        HKItemDataL item;
        // An empty position leaves item null, which the callers treat as nothing in that slot.
        items.TryGetValue(_postion, out item);
        return item;
    }

    //身上的装备(不含时装)
    public List<HKItemDataL> getInBudyEquips()
    {
        List<HKItemDataL> list = new List<HKItemDataL>();
        // Walks the positions from WEAPON up to and including EquipMaxNum. Empty slots are
        // skipped, so the list can be shorter than the range.
        for (int i = HKItemDefine.WEAPON; i <= HKItemDefine.EquipMaxNum; i++)
        {
            HKItemDataL item = getItemByPostion(i);
            if (item != null) list.Add(item);
        }
        return list;
    }

    //身上看得见的装备和时装
    public List<HKItemDataBase> getAllViewBodyEquip()
    {
        List<HKItemDataBase> list = new List<HKItemDataBase>();
        for (int i = HKItemDefine.WEAPON; i <= HKItemDefine.Fashion_Wing; i++)
        {
            HKItemDataL item = getItemByPostion(i);
            // Items without an itemModel are dropped, and the list holds the models rather than
            // the slot items.
            if (item != null && item.itemModel != null) list.Add(item.itemModel);
        }
        return list;
    }

    public int getCountByItemModelId(int _itemModelId)
    {
        int count = 0;
        foreach (HKItemDataL item in items.Values)
        {
            // Adds up num across every stack of that model, e.g. stacks of 5 and 3 give 8.
            if (item.itemModelId == _itemModelId) count += item.num;
        }
        return count;
    }

    /// <summary>
    /// 该物品数量最少的一堆的位置，没有返回 -1、_minNum 为 0
    /// </summary>
    public int GetIndexByMinNum(int _itemModelId, out int _minNum)
    {
        int index = -1;
        _minNum = 0;
        foreach (HKItemDataL item in items.Values)
        {
            // The index == -1 test lets the first match in; after that only a strictly smaller
            // stack replaces it. E.g. stacks of 5 at 12 and 3 at 20 return 20 with _minNum 3, and
            // on a tie the stack met first stays.
            if (item.itemModelId == _itemModelId && (index == -1 || item.num < _minNum))
            {
                index = item.postion;
                _minNum = item.num;
            }
        }
        return index;
    }

    public List<HKItemDataL> getItemByType(int _kind)
    {
        List<HKItemDataL> list = new List<HKItemDataL>();
        foreach (HKItemDataL item in items.Values)
        {
            if (item.itemModel != null && item.itemModel.kind == _kind) list.Add(item);
        }
        return list;
    }

    //能镶嵌到该装备部位的宝石
    public List<HKItemDataL> getStoneByType(int _equipmentPosition)
    {
        List<HKItemDataL> list = new List<HKItemDataL>();
        foreach (HKItemDataL item in items.Values)
        {
            if (item.itemModel != null && item.itemModel.stoneProperty != null && item.itemModel.equipment_position == _equipmentPosition) list.Add(item);
        }
        return list;
    }

    //使用物品，服务器以物品数量变化(100505)应答
    public void reqUseItem(int _postion, short _num)
    {
        // The position is added before the count, so the order of the add calls must stay as
        // written.
        HKNetManager.GetInstance().Send(HKMessageBean.Instance(100505).add(_postion).add(_num));
    }

    //出售物品，服务器以删除物品(100502)应答
    public void reqSaleItem(int _postion, short _num)
    {
        HKNetManager.GetInstance().Send(HKMessageBean.Instance(100502).add(_postion).add(_num));
    }
}
