using HKNetCore;

/// <summary>
/// 服务器刷怪: a short count of monsters (layout of C102601_MonsterEnterEyes.ReadMonster), each
/// added by HKSpriteManager.AddMonsterEnterMap.
/// </summary>
public class C100908_ServerRequestMonsters_Back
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
