using HKNetCore;

/// <summary>
/// 精灵放技能: the sprite's id and the spell id, handed to the sprite's PlaySpell.
/// </summary>
public class C100902_SpritePlaySkill
{
    public static void parseData()
    {
        ReadPlaySpell();
    }

    public static void ReadPlaySpell()
    {
        HKSpriteL sprite = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().FindSpriteByLocalId(HKNetWorkMessageBack.ReadInt() + "");
        int spellId = HKNetWorkMessageBack.ReadInt();
        if (sprite != null)
        {
            sprite.PlaySpell(spellId);
        }
    }
}
