/// <summary>
/// 一次攻击的参数
/// </summary>
public class HKAttackParams
{
    /// <summary>
    /// May be null; HKAi_Behavior adds only a non-null attacker to its hatred list.
    /// </summary>
    public HKSpriteL attacker;
    public HKSpellDataL spell;
    public int damage;
    public bool isCrit;
}
