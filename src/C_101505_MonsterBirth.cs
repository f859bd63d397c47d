using HKNetCore;

/// <summary>
/// 试炼刷怪: a short count of monsters (layout of C102601_MonsterEnterEyes.ReadMonster), each
/// added by HKSpriteManager.AddMonsterEnterMap.
/// </summary>
public class C_101505_MonsterBirth
{
    public static void parseData()
    {
        int count = HKNetWorkMessageBack.ReadShort();
        for (int i = 0; i < count; i++)
        {
            C102601_MonsterEnterEyes.ReadMonster();
        }
    }
}
