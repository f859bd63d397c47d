/*
 * Builds the runtime object for a spell row. Ids registered in creators get their own subclass,
 * and all others get a plain HKSpellDataL.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// 技能工厂：有专门逻辑的技能id对应自己的类，其余用 HKSpellDataL
/// </summary>
public class HKSpellFactory : HKSingletonMonoBehaviour<HKSpellFactory>
{
    private readonly Dictionary<int, Func<HKSpellDataBase, HKSpriteL, HKSpellDataL>> creators = new Dictionary<int, Func<HKSpellDataBase, HKSpriteL, HKSpellDataL>>();

    public void init()
    {
        creators.Clear();
        creators[5044] = (d, o) => new HKSpell_5044(d, o);
    }

    public HKSpellDataL CreateSpell(HKSpellDataBase _data, HKSpriteL _owner)
    {
        // Creators are registered lazily on first use.
        if (creators.Count == 0) init();
        Func<HKSpellDataBase, HKSpriteL, HKSpellDataL> creator;
        // _data must not be null, because its id is read directly.
        if (creators.TryGetValue(_data.id, out creator))
        {
            return creator(_data, _owner);
        }
        return new HKSpellDataL(_data, _owner);
    }
}
