/*
 * Wraps one spell-table row for the sprite that owns it, and can pick the nearest hostile sprite
 * as an automatic target. AutoFindTarget scans monsters, other players and the hero from
 * HKSpriteManager. Closer keeps the running best sprite and distance through ref parameters.
 */
using UnityEngine;

/// <summary>
/// 精灵身上装载的一个技能
/// </summary>
public class HKSpellDataL
{
    public HKSpellDataBase Data;
    public HKSpriteL Owner;
    public HKSpellDefine.SpellShortKey SpellShortKey = HKSpellDefine.SpellShortKey.None;
    public bool IsCdZero;       //无冷却
    public float endTime;       //本次释放结束的时间

    public HKSpellDataL(HKSpellDataBase _data, HKSpriteL _owner)
    {
        Data = _data;
        Owner = _owner;
    }

    /// <summary>
    /// 自动寻找最近的敌对目标
    /// </summary>
    public virtual HKSpriteL AutoFindTarget()
    {
        HKSpriteManager manager = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance();
        HKSpriteL best = null;
        float bestDis = float.MaxValue;
        foreach (HKSpriteL s in manager.monsters.Values) Closer(s, ref best, ref bestDis);
        foreach (HKSpriteL s in manager.otherPlayers.Values) Closer(s, ref best, ref bestDis);
        Closer(manager.Hero, ref best, ref bestDis);
        return best;
    }

    private void Closer(HKSpriteL _s, ref HKSpriteL _best, ref float _bestDis)
    {
        // Skips null, the owner itself, dead sprites and any sprite with the owner's power, so a
        // sprite on the same side is never chosen.
        if (_s == null || _s == Owner || _s.IsDead() || _s.power == Owner.power) return;
        float dis = Vector3.Distance(_s.HKTransform.position, Owner.HKTransform.position);
        if (dis < _bestDis)
        {
            _best = _s;
            _bestDis = dis;
        }
    }
}
