/// <summary>
/// 伤害: the layout of C100901_AttackHurtBack (hurt sprite id, attacker id, damage, isCrit),
/// handed to the sprite's SpriteInjured.
/// </summary>
public class C_100920_HurtBack
{
    public static void parseData()
    {
        C100901_AttackHurtBack.ReadHurt();
    }
}
