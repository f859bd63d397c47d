using System.Collections.Generic;
using UnityEngine;
using HKNetCore;

/// <summary>
/// 页签条目: a short count of HKWelfareData, each in its field order (id, welfare_type, style,
/// time_type ints, content_desc, activity_desc, show_time, pic2, value, Progress ints, isComplete
/// bool, add_gold, add_diamond ints, a short count of occupations each with a short count of item
/// id/count ints, time int, dueDate long; timeMark and lastTime are the arrival Time.time). They
/// replace HKActivityDataManager.singleData and an open welfare/event window redraws.
/// </summary>
public class C103303_Activity_Single_Tab_Data_Back
{
    public static void parseData()
    {
        List<HKWelfareData> list = HKSingletonMonoBehaviour<HKActivityDataManager>.GetInstance().singleData;
        list.Clear();
        int count = HKNetWorkMessageBack.ReadShort();
        for (int i = 0; i < count; i++)
        {
            HKWelfareData data = new HKWelfareData();
            data.id = HKNetWorkMessageBack.ReadInt();
            data.welfare_type = HKNetWorkMessageBack.ReadInt();
            data.style = HKNetWorkMessageBack.ReadInt();
            data.time_type = HKNetWorkMessageBack.ReadInt();
            data.content_desc = HKNetWorkMessageBack.ReadString();
            data.activity_desc = HKNetWorkMessageBack.ReadString();
            data.show_time = HKNetWorkMessageBack.ReadString();
            data.pic2 = HKNetWorkMessageBack.ReadString();
            data.value = HKNetWorkMessageBack.ReadInt();
            data.Progress = HKNetWorkMessageBack.ReadInt();
            data.isComplete = HKNetWorkMessageBack.ReadBool();
            data.add_gold = HKNetWorkMessageBack.ReadInt();
            data.add_diamond = HKNetWorkMessageBack.ReadInt();
            int jobCount = HKNetWorkMessageBack.ReadShort();
            for (int j = 0; j < jobCount; j++)
            {
                int job = HKNetWorkMessageBack.ReadInt();
                List<KeyValuePair<int, int>> goods = new List<KeyValuePair<int, int>>();
                int goodsCount = HKNetWorkMessageBack.ReadShort();
                for (int k = 0; k < goodsCount; k++)
                {
                    int id = HKNetWorkMessageBack.ReadInt();
                    goods.Add(new KeyValuePair<int, int>(id, HKNetWorkMessageBack.ReadInt()));
                }
                data.local_add_goods[job] = goods;
            }
            data.time = HKNetWorkMessageBack.ReadInt();
            data.timeMark = Time.time;
            data.dueDate = HKNetWorkMessageBack.ReadLong();
            data.lastTime = Time.time;
            list.Add(data);
        }
        if (list.Count > 0)
        {
            RefreshOpenWindows();
        }
    }

    /// <summary>
    /// The welfare and event windows are both HKActivityWindow; each open one redraws.
    /// </summary>
    public static void RefreshOpenWindows()
    {
        HKUIDefine.WindowType[] types = { HKUIDefine.WindowType.WelfareWindow, HKUIDefine.WindowType.ActivityWindow };
        foreach (HKUIDefine.WindowType type in types)
        {
            HKActivityWindow win = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKActivityWindow>(type, false);
            if (win != null && win.gameObject.activeInHierarchy)
            {
                win.RefreshData();
            }
        }
    }
}
