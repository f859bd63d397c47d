using System.Collections.Generic;
using HKNetCore;

/// <summary>
/// 队友Loading状态: a short count of (hero id int, loaded bool), then the time left, handed to
/// HKRiftNetData.ChangeLordLoadingState; when every teammate has loaded, LordLoadingDoneAll.
/// </summary>
public class C_104014_RiftTeamPlayerLord_Back
{
    public static void parseData()
    {
        Dictionary<int, bool> dic = new Dictionary<int, bool>();
        bool allDone = true;
        int count = HKNetWorkMessageBack.ReadShort();
        for (int i = 0; i < count; i++)
        {
            int heroId = HKNetWorkMessageBack.ReadInt();
            bool loaded = HKNetWorkMessageBack.ReadBool();
            dic[heroId] = loaded;
            allDone &= loaded;
        }
        int lastTime = HKNetWorkMessageBack.ReadInt();
        HKSingletonMonoBehaviour<HKRiftNetData>.GetInstance().ChangeLordLoadingState(dic, lastTime);
        if (allDone)
        {
            HKSingletonMonoBehaviour<HKRiftNetData>.GetInstance().LordLoadingDoneAll();
        }
    }
}
