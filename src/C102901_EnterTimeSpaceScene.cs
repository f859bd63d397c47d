using UnityEngine;
using HKNetCore;

/// <summary>
/// 进入泰坦远征: the spawn point (x, y, z floats), handed to HKWorldBossManager.EnterMapCallBack.
/// </summary>
public class C102901_EnterTimeSpaceScene
{
    public static void parseData()
    {
        float x = HKNetWorkMessageBack.ReadFloat();
        float y = HKNetWorkMessageBack.ReadFloat();
        float z = HKNetWorkMessageBack.ReadFloat();
        HKSingletonMonoBehaviour<HKWorldBossManager>.GetInstance().EnterMapCallBack(new Vector3(x, y, z));
    }
}
