/*
 * Looks up the diamond price of the Nth purchase of a given kind from the count_diamond table. The
 * table is loaded on the first lookup. LoadAllData tries the config loader, then Resources, and
 * leaves the list empty if both fail. GetDiamondById then picks the row of the same type whose
 * count is the largest one not above the requested count.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 购买次数价格表(count_diamond)：某种购买的第几次要多少钻石
/// </summary>
public class HKCountDiamondModelManager : HKSingletonMonoBehaviour<HKCountDiamondModelManager>
{
    public class Model
    {
        public int type;        //HKBuySpConfirmUI.styleTypeDefine
        public int count;       //第几次
        public int diamond;
    }

    public class Table : ScriptableObject
    {
        public List<Model> Datas = new List<Model>();
    }

    private readonly List<Model> datas = new List<Model>();

    public void LoadAllData()
    {
        datas.Clear();
        Table t = HKResLoad.GetInstance().LoadConfig("count_diamond") as Table;
        if (t == null)
        {
            t = Resources.Load<Table>("DataBaseTables/count_diamond");
        }
        if (t == null)
        {
            HKDebug.Log("无法加载购买次数价格表");
            return;
        }
        datas.AddRange(t.Datas);
    }

    /// <summary>
    /// 超过表中最大次数按最大次数算，没有数据返回0
    /// </summary>
    public int GetDiamondById(HKBuySpConfirmUI.styleTypeDefine _type, int _count)
    {
        // While the table stays missing, the list stays empty, so every lookup tries to load it
        // again.
        if (datas.Count == 0)
        {
            LoadAllData();
        }
        Model best = null;
        foreach (Model m in datas)
        {
            // Example with rows at counts 1, 3 and 5 for one type: a request for 4 picks row 3, a
            // request for 9 picks row 5, and a request for 0 matches nothing and returns 0.
            if (m.type == (int)_type && m.count <= _count && (best == null || m.count > best.count)) best = m;
        }
        return best != null ? best.diamond : 0;
    }
}
