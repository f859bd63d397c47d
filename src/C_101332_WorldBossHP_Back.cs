using HKNetCore;

/// <summary>
/// BOSS血量: the boss sprite's id and its hp, set through the sprite data's ModifyHP.
/// </summary>
public class C_101332_WorldBossHP_Back
{
    public static void parseData()
    {
        ReadHP();
    }

    public static void ReadHP()
    {
        HKSpriteL sprite = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().FindSpriteByLocalId(HKNetWorkMessageBack.ReadInt() + "");
        int hp = HKNetWorkMessageBack.ReadInt();
        if (sprite != null)
        {
            sprite.Data.ModifyHP(hp);
        }
    }
}
