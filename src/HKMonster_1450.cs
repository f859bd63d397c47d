/// <summary>
/// 1450 怪：由另一个精灵召唤出来，伤害和归属算在召唤者(parentId)身上
/// </summary>
public class HKMonster_1450 : HKSpriteMonsterL
{
    public int parentId;
}
