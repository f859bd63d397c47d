using System.Collections.Generic;
using HKNetCore;

/// <summary>
/// 公会列表: a short count, then per guild id (int), name, level (byte), for an open
/// HKGuildGetWindow's application list.
/// </summary>
public class C_102209_GuildGetList
{
    public static void parseData()
    {
        List<int> ids = new List<int>();
        List<string> names = new List<string>();
        List<int> grades = new List<int>();
        int count = HKNetWorkMessageBack.ReadShort();
        for (int i = 0; i < count; i++)
        {
            ids.Add(HKNetWorkMessageBack.ReadInt());
            names.Add(HKNetWorkMessageBack.ReadString());
            grades.Add(HKNetWorkMessageBack.ReadByte());
        }
        HKGuildGetWindow win = HKUIManager.GetInstance().GetWindow<HKGuildGetWindow>(HKUIDefine.WindowType.GuildGetWindow, false);
        if (win != null && win.gameObject.activeInHierarchy)
        {
            win.m_GuildApplicationWin.SetGuildList(ids, names, grades);
        }
    }
}
