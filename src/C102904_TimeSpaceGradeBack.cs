using System.Collections.Generic;
using HKNetCore;

/// <summary>
/// 泰坦远征结算: a short count of players (Name, DamRadio float, then a short count of item
/// id/count ints), handed as HKGradeInfo to HKWorldBossManager.GradeInfoBack.
/// </summary>
public class C102904_TimeSpaceGradeBack
{
    public static void parseData()
    {
        HKWorldBossDefine.HKGradeInfo info = new HKWorldBossDefine.HKGradeInfo();
        int count = HKNetWorkMessageBack.ReadShort();
        for (int i = 0; i < count; i++)
        {
            HKWorldBossDefine.HKGradeItem item = new HKWorldBossDefine.HKGradeItem();
            item.Name = HKNetWorkMessageBack.ReadString();
            item.DamRadio = HKNetWorkMessageBack.ReadFloat();
            int itemCount = HKNetWorkMessageBack.ReadShort();
            for (int j = 0; j < itemCount; j++)
            {
                int id = HKNetWorkMessageBack.ReadInt();
                int num = HKNetWorkMessageBack.ReadInt();
                item.Items.Add(new KeyValuePair<int, int>(id, num));
            }
            info.GradeItems.Add(item);
        }
        HKSingletonMonoBehaviour<HKWorldBossManager>.GetInstance().GradeInfoBack(info);
    }
}
