using System.Collections.Generic;
using HKNetCore;

/// <summary>
/// 公会成员列表: a short count, then per member id (int), name, place (byte), for an open
/// HKGuildManageWindow's details page.
/// </summary>
public class C_102210_GuildGetMemberList
{
    public static void parseData()
    {
        List<int> ids = new List<int>();
        List<string> names = new List<string>();
        List<int> places = new List<int>();
        int count = HKNetWorkMessageBack.ReadShort();
        for (int i = 0; i < count; i++)
        {
            ids.Add(HKNetWorkMessageBack.ReadInt());
            names.Add(HKNetWorkMessageBack.ReadString());
            places.Add(HKNetWorkMessageBack.ReadByte());
        }
        HKGuildManageWindow win = HKUIManager.GetInstance().GetWindow<HKGuildManageWindow>(HKUIDefine.WindowType.GuildManageWindow, false);
        if (win != null && win.gameObject.activeInHierarchy)
        {
            win.m_GuildDetailsWin.SetMembers(ids, names, places);
        }
    }
}
