/*
 * Loads the tip table on the first lookup and answers later lookups from an id-keyed dictionary.
 */
using System.Collections.Generic;
using LitJson;
using UnityEngine;

/// <summary>
/// 提示语表(DataBaseTables/tip_msg.json, 行的数组), 按 id 查
/// </summary>
public class HKTipMsgDataManager : HKSingletonMonoBehaviour<HKTipMsgDataManager>
{
    private Dictionary<int, HKTipsMsg> datas;

    public HKTipsMsg getTipMsg(int _id)
    {
        // Built once: a missing asset leaves it empty for good, so every lookup returns null.
        if (datas == null)
        {
            datas = new Dictionary<int, HKTipsMsg>();
            TextAsset text = Resources.Load<TextAsset>("DataBaseTables/tip_msg");
            if (text != null)
            {
                foreach (HKTipsMsg msg in JsonMapper.ToObject<List<HKTipsMsg>>(text.text))
                {
                    // A repeated id keeps the last row read.
                    datas[msg.id] = msg;
                }
            }
        }
        HKTipsMsg result;
        datas.TryGetValue(_id, out result);
        return result;
    }
}
