using UnityEngine;
using HKNetCore;

/// <summary>
/// 怪物进入视野: a short count of monsters (layout of ReadMonster), each added by
/// HKSpriteManager.AddMonsterEnterMap.
/// </summary>
public class C102601_MonsterEnterEyes
{
    public static void parseData()
    {
        int count = HKNetWorkMessageBack.ReadShort();
        for (int i = 0; i < count; i++)
        {
            ReadMonster();
        }
    }

    /// <summary>
    /// One monster: model id int, position x, y, z and facing (y angle) floats.
    /// </summary>
    public static HKSpriteMonsterL ReadMonster()
    {
        int modelId = HKNetWorkMessageBack.ReadInt();
        float x = HKNetWorkMessageBack.ReadFloat();
        float y = HKNetWorkMessageBack.ReadFloat();
        float z = HKNetWorkMessageBack.ReadFloat();
        float angle = HKNetWorkMessageBack.ReadFloat();
        return HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().AddMonsterEnterMap(modelId, new Vector3(x, y, z), new Vector3(0, angle, 0));
    }
}
