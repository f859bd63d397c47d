/// <summary>
/// 佣兵放技能(多人): the mercenary's id and the spell id (layout of C100902_SpritePlaySkill),
/// handed to its PlaySpell.
/// </summary>
public class C100911_MercenPlaySpellMultiPlayer_Back
{
    public static void parseData()
    {
        C100902_SpritePlaySkill.ReadPlaySpell();
    }
}
