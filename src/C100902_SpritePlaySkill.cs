using HKNetCore;

/// <summary>
/// 精灵放技能: the sprite's id and the spell id, installed on the sprite and played through its
/// RushPlaySpell.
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
            sprite.InstallSpellDataById(spellId);     //服务器点名的技能装到精灵身上
            sprite.RushPlaySpell(spellId);
        }
    }
}
