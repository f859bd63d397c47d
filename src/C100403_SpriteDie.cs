using HKNetCore;

/// <summary>
/// 精灵死亡: the sprite's id; the sprite with that local id dies (HKSpriteL.Dead).
/// </summary>
public class C100403_SpriteDie
{
    public static void parseData()
    {
        int id = HKNetWorkMessageBack.ReadInt();
        HKSpriteL sprite = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().FindSpriteByLocalId(id + "");
        if (sprite != null && !sprite.IsDead())
        {
            sprite.Dead();
        }
    }
}
