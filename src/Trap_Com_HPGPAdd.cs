/// <summary>
/// 回血回能量的池子：被精灵吃掉后给它加满血和能量，池子消失
/// </summary>
public class Trap_Com_HPGPAdd : HKTrapBase
{
    /// <summary>
    /// Passes hp_max to ModifyHP, sets energy to max_energy, then deactivates the pool instead of
    /// destroying it.
    /// </summary>
    public void Dead(HKSpriteL _sprite)
    {
        _sprite.Data.ModifyHP(_sprite.Data.hp_max);
        _sprite.Data.energy = _sprite.Data.max_energy;
        gameObject.SetActive(false);
    }
}
