using HKNetCore;

/// <summary>
/// 伤害: the hurt sprite's id, then HKAttackParams' fields (attacker id int, spell id int (0: none),
/// damage int, isCrit bool), handed to the sprite's SpriteInjured.
/// </summary>
public class C100901_AttackHurtBack
{
    public static void parseData()
    {
        ReadHurt();
    }

    public static void ReadHurt()
    {
        HKSpriteManager manager = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance();
        HKSpriteL target = manager.FindSpriteByLocalId(HKNetWorkMessageBack.ReadInt() + "");
        HKAttackParams attack = new HKAttackParams();
        attack.attacker = manager.FindSpriteByLocalId(HKNetWorkMessageBack.ReadInt() + "");
        HKSpellDataBase spell = HKSingletonMonoBehaviour<HKSpellDataManager>.GetInstance().GetSpellDataById(HKNetWorkMessageBack.ReadInt());
        if (spell != null && attack.attacker != null) attack.spell = new HKSpellDataL(spell, attack.attacker);
        attack.damage = HKNetWorkMessageBack.ReadInt();
        attack.isCrit = HKNetWorkMessageBack.ReadBool();
        if (target != null)
        {
            target.SpriteInjured(attack);
        }
    }
}
