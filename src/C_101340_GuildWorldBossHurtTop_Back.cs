using System.Collections.Generic;
using HKNetCore;

/// <summary>
/// BOSS伤害排行: a short count of HKFightDamInfo (Name, DamNum int, DamRadio float 0..1), handed to
/// an open scene ranking window (HKUISceneRankingWindow.SetData).
/// </summary>
public class C_101340_GuildWorldBossHurtTop_Back
{
    public static void parseData()
    {
        List<HKWorldBossDefine.HKFightDamInfo> list = new List<HKWorldBossDefine.HKFightDamInfo>();
        int count = HKNetWorkMessageBack.ReadShort();
        for (int i = 0; i < count; i++)
        {
            HKWorldBossDefine.HKFightDamInfo info = new HKWorldBossDefine.HKFightDamInfo();
            info.Name = HKNetWorkMessageBack.ReadString();
            info.DamNum = HKNetWorkMessageBack.ReadInt();
            info.DamRadio = HKNetWorkMessageBack.ReadFloat();
            list.Add(info);
        }
        HKUISceneRankingWindow win = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKUISceneRankingWindow>(HKUIDefine.WindowType.SceneRankingWindow, false);
        if (win != null && win.gameObject.activeInHierarchy)
        {
            win.SetData(list);
        }
    }
}
