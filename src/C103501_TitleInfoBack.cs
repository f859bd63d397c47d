using UnityEngine;
using HKNetCore;

/// <summary>
/// 称号信息: HKTitleManager.data's fields in order (CurrentPropertyID, CurrentShowTitleID ints),
/// then a short count of title units (layout of ReadUnit); open title panels (HKTitleItemInstance) are
/// refreshed.
/// </summary>
public class C103501_TitleInfoBack
{
    public static void parseData()
    {
        HKTitleSystemDefine.TitleData data = HKSingletonMonoBehaviour<HKTitleManager>.GetInstance().data;
        data.CurrentPropertyID = HKNetWorkMessageBack.ReadInt();
        data.CurrentShowTitleID = HKNetWorkMessageBack.ReadInt();
        int count = HKNetWorkMessageBack.ReadShort();
        for (int i = 0; i < count; i++)
        {
            ReadUnit(data);
        }
        // 打开着的称号详情跟着刷新
        foreach (HKTitleItemInstance item in Object.FindObjectsOfType<HKTitleItemInstance>())
        {
            item.SetData();
        }
    }

    /// <summary>
    /// One TitleUnit: id, IsGet (bool), CurrentProc (-1: no progress), surplusSeconds (ints).
    /// </summary>
    public static void ReadUnit(HKTitleSystemDefine.TitleData data)
    {
        HKTitleSystemDefine.TitleUnit unit = data.getUnit(HKNetWorkMessageBack.ReadInt());
        unit.IsGet = HKNetWorkMessageBack.ReadBool();
        unit.CurrentProc = HKNetWorkMessageBack.ReadInt();
        unit.surplusSeconds = HKNetWorkMessageBack.ReadInt();
        unit.surplusMark = Time.time;
    }
}
