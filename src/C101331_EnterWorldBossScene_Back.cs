using UnityEngine;
using HKNetCore;

/// <summary>
/// 进入世界BOSS场景 (answers reqApplayEnterWorldBossScene): the spawn point (x, y, z floats),
/// handed to HKWorldBossManager.EnterMapCallBack.
/// </summary>
public class C101331_EnterWorldBossScene_Back
{
    public static void parseData()
    {
        float x = HKNetWorkMessageBack.ReadFloat();
        float y = HKNetWorkMessageBack.ReadFloat();
        float z = HKNetWorkMessageBack.ReadFloat();
        HKSingletonMonoBehaviour<HKWorldBossManager>.GetInstance().EnterMapCallBack(new Vector3(x, y, z));
    }
}
