/*
 * Holds the client's copy of mercenary state: owned mercenaries, battle positions, soul item
 * counts and the mercenaries being levelled or starred up. UpdateData, UpdateHadMercenKind,
 * UpdateMercenHun and MercenResonanceUpLevel_Back write into it, and the list queries read it.
 * Battle positions and room ids decide which mercenaries are busy, and busy ones are kept out of
 * both the devour and star-up material lists. UpdateData never drops positions of mercenaries that
 * left the list, so UpdateHadMercenKind is what frees those.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 佣兵网络数据: 佣兵列表, 出战位置, 佣兵之魂, 升星材料
/// </summary>
public class HKMercenNetData : HKSingletonMonoBehaviour<HKMercenNetData>
{
    public List<HKMercenBaseData> m_mercenNetData = new List<HKMercenBaseData>();
    //出战位置(从1开始) -> 佣兵id
    public Dictionary<int, int> m_indexDic = new Dictionary<int, int>();
    //试炼之地出战位置 -> 佣兵模板id
    public Dictionary<int, int> m_shilianIndexDic = new Dictionary<int, int>();
    //佣兵之魂道具id -> 数量
    public Dictionary<int, int> m_mercenHunNetData = new Dictionary<int, int>();
    //已拥有的佣兵种类
    public HashSet<int> m_hadMercenKind = new HashSet<int>();
    //已开启的出战位置数
    public int PositionNum = 1;
    //获得光环需要的道具(9448)数量
    public int getMercenHaloForNum = 1;
    //使用技能石的目标佣兵
    public int UseSkillStoneMercenId;
    //升星中的佣兵与选中的材料(出战界面也借用做选中的佣兵)
    public HKMercenBaseData jinjie_Mercen;
    public List<HKMercenBaseData> materialList = new List<HKMercenBaseData>();
    //升级(吞噬)中的佣兵
    public HKMercenBaseData tunshi_Mercen;
    //打开佣兵界面时直接进入的分页
    public MercenDetailDataModel detailModel;

    /// <summary>
    /// Searches the list by id and returns null when no mercenary has that id.
    /// </summary>
    public HKMercenBaseData GetMercenBaseDataById(int _id)
    {
        return m_mercenNetData.Find(m => m.id == _id);
    }

    /// <summary>
    /// 新增或替换佣兵, 并按 index 更新出战位置
    /// </summary>
    public void UpdateData(HKMercenBaseData _data)
    {
        // Replaces the entry in place so the mercenary keeps its list position; new ids are
        // appended.
        int i = m_mercenNetData.FindIndex(m => m.id == _data.id);
        if (i >= 0)
        {
            m_mercenNetData[i] = _data;
        }
        else
        {
            m_mercenNetData.Add(_data);
        }
        // Keys are gathered first because removing from m_indexDic while enumerating it would
        // throw. Example: mercenary 7 sits at position 2 and arrives with index 3, so key 2 is
        // removed and position 3 maps to 7. With index 0, every position it held is cleared.
        List<int> oldKeys = new List<int>();
        foreach (KeyValuePair<int, int> item in m_indexDic)
        {
            if (item.Value == _data.id && item.Key != _data.index)
            {
                oldKeys.Add(item.Key);
            }
        }
        oldKeys.ForEach(k => m_indexDic.Remove(k));
        // An index of 0 or below means not fighting. A different mercenary already at this
        // position is overwritten, and nothing else about it changes.
        if (_data.index > 0)
        {
            m_indexDic[_data.index] = _data.id;
        }
    }

    /// <summary>
    /// 重新统计已拥有的种类, 并去掉已不存在的佣兵的出战位置
    /// </summary>
    public void UpdateHadMercenKind()
    {
        m_hadMercenKind.Clear();
        // The set is rebuilt from scratch, so kinds whose last mercenary left drop out.
        m_mercenNetData.ForEach(m => m_hadMercenKind.Add(m.configId));
        List<int> lostKeys = new List<int>();
        foreach (KeyValuePair<int, int> item in m_indexDic)
        {
            // A position whose mercenary id is no longer in m_mercenNetData is freed.
            if (GetMercenBaseDataById(item.Value) == null)
            {
                lostKeys.Add(item.Key);
            }
        }
        lostKeys.ForEach(k => m_indexDic.Remove(k));
    }

    /// <summary>
    /// 全部佣兵加载完, 刷新主角的跟随佣兵
    /// </summary>
    public void SetFollowForMercenLoadEnd()
    {
        // Does nothing while there is no hero.
        if (HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero != null)
        {
            HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.RefreshFollowMercen();
        }
    }

    public void MercenResonanceUpLevel_Back(int _mercenId, int _resonance, int _resonanceExp)
    {
        HKMercenBaseData data = GetMercenBaseDataById(_mercenId);
        if (data == null)
        {
            return;
        }
        // The server values are stored even when no window is open. The resonance panel is
        // refreshed only when both the mercenary window and the panel are active.
        data.resonanceServer = _resonance;
        data.resonanceExpServer = _resonanceExp;
        GameObject window = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow(HKUIDefine.WindowType.MercenWindow, false);
        if (window != null && window.activeInHierarchy)
        {
            MercenResonance resonance = window.GetComponent<HKMercenWindowManager>().resonanceWin;
            if (resonance.gameObject.activeInHierarchy)
            {
                resonance.SetData(data);
            }
        }
    }

    #region 佣兵之魂
    public void UpdateMercenHun(int _itemId, int _num)
    {
        // A count of zero or less removes the entry, so a missing key means none.
        if (_num > 0)
        {
            m_mercenHunNetData[_itemId] = _num;
        }
        else
        {
            m_mercenHunNetData.Remove(_itemId);
        }
    }

    public int GetMercenHunNumForItemId(int _itemId)
    {
        int num;
        // TryGetValue leaves num at 0 when the item is absent.
        m_mercenHunNetData.TryGetValue(_itemId, out num);
        return num;
    }

    /// <summary>
    /// 拥有的佣兵之魂, 每种佣兵一项
    /// </summary>
    public List<MercenHunItemModel> GetMercenHunItemModels()
    {
        List<MercenHunItemModel> list = new List<MercenHunItemModel>();
        // Gives one entry per mercenary kind in HKMercenModelManager, in that dictionary's order.
        // Kinds with no soul item or no stored count are skipped.
        foreach (HKMercenModel model in HKSingletonMonoBehaviour<HKMercenModelManager>.GetInstance().m_mercenOfAllKind.Values)
        {
            HKItemDataBase item = HKSingletonMonoBehaviour<HKItemDataManager>.GetInstance().GetMercenHunByMercenId(model.id);
            if (item == null || !m_mercenHunNetData.ContainsKey(item.id))
            {
                continue;
            }
            MercenHunItemModel hun = new MercenHunItemModel();
            hun.itemId = item.id;
            hun.itemName = item.name_i18n;
            hun.icon = model.icon;
            hun.currNum = m_mercenHunNetData[item.id];
            hun.needNum = model.hun_num;
            hun.mercenModel = model;
            list.Add(hun);
        }
        return list;
    }
    #endregion

    /// <summary>
    /// 元素图标名
    /// </summary>
    public string GetIconNameByElement(int _element)
    {
        return HKIconDefine.GetIconNameByElement((HKSpriteDefine.HKElementDefine)_element);
    }

    /// <summary>
    /// 是否出战或派驻在地下城中
    /// </summary>
    private bool IsBusy(HKMercenBaseData _data)
    {
        // A mercenary is busy when it holds a battle position or has a room id above 0.
        // ContainsValue scans every position.
        return m_indexDic.ContainsValue(_data.id) || _data.m_roomId > 0;
    }

    /// <summary>
    /// 可被吞噬(升级材料)的佣兵: 未出战, 未派驻地下城
    /// </summary>
    public List<HKMercenBaseData> GetTunShiMercenList()
    {
        return m_mercenNetData.FindAll(m => !IsBusy(m));
    }

    #region 升星
    /// <summary>
    /// 同种类同星级的其他佣兵
    /// </summary>
    public List<HKMercenBaseData> GetUpStarSameType(HKMercenBaseData _data, int _configId)
    {
        // Matches the same kind and the same current star, leaving out the given mercenary by id.
        return m_mercenNetData.FindAll(m => m.configId == _configId && m.starServer == _data.starServer && m.id != _data.id);
    }

    /// <summary>
    /// 去掉升星中的佣兵和出战/派驻中的佣兵
    /// </summary>
    public List<HKMercenBaseData> GetUpStarList(List<HKMercenBaseData> _list)
    {
        // jinjie_Mercen is compared by reference, not by id.
        return _list.FindAll(m => m != jinjie_Mercen && !IsBusy(m));
    }

    /// <summary>
    /// 未满星才可升星
    /// </summary>
    public bool VerifyUpStarForStarGrade(HKMercenBaseData _data)
    {
        if (_data == null)
        {
            return false;
        }
        // If there is no spell model for the next star, the mercenary is taken to be at max star:
        // a tip is shown and false is returned.
        if (HKSingletonMonoBehaviour<HKMercenModelManager>.GetInstance().GetMercenSpellModel(_data.configId, _data.starServer + 1) == null)
        {
            HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("Mercenary reached max star");
            return false;
        }
        return true;
    }

    /// <summary>
    /// 可用作材料的同种佣兵数量是否足够
    /// </summary>
    public bool UpStarHaveMercenNum(Table_MercenStarUpgradeModel _model)
    {
        if (jinjie_Mercen == null || _model == null)
        {
            return false;
        }
        // Example: 3 others share the kind and star and one of them holds a position, so 2 can be
        // used. A mercen_model_num of 3 then fails with a tip.
        int num = GetUpStarList(GetUpStarSameType(jinjie_Mercen, jinjie_Mercen.configId)).Count;
        if (num < _model.mercen_model_num)
        {
            HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg(HKI18NDefine.Mercen_Num_Error3);
            return false;
        }
        return true;
    }

    public bool VerifyUpStarForItemNum(Table_MercenStarUpgradeModel _model)
    {
        // Compares the bag's count of the item with the table's item_num; no tip is shown here.
        return HKSingletonMonoBehaviour<HKRoleItemManager>.GetInstance().getCountByItemModelId(_model.item_id) >= _model.item_num;
    }
    #endregion
}
