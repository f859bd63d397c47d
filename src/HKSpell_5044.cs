/*
 * A spell whose automatic target search always returns null; its constructor only passes data and
 * owner to the base.
 */
using UnityEngine;

public class HKSpell_5044 : HKSpellDataL {

    public HKSpell_5044(HKSpellDataBase _data, HKSpriteL _owner) : base (_data, _owner) {

    }

    public override HKSpriteL AutoFindTarget() {
        return null;
    }
}
