/*
 * Ghost variant of HKHeroL that starts in the Fire state with a 5-unit default attack distance and
 * runs the base per-frame update only in that state. Its spells are filed under shortcut keys from
 * a hard-coded id mapping, and normal-attack combos are ordered by combo index. A few spell ids,
 * and any attack speed other than 1, skip the base rush playback. The injury and stun overrides
 * are empty, so this class does not react to hits or stuns.
 */
using UnityEngine;

using System;
using System.Collections.Generic;

/**
 * @Descrpt:    鬼角色
 */
public class HKGhostL : HKHeroL
{
    public HKGhostL() { }

    public override void Init(HKSpriteData _spriteData, string _localId)
    {
        base.Init(_spriteData, _localId);
        currentPlayerState = HKSpriteDefine.HKPlayerState.Fire;
        DefaultAttackDistance = 5f;
    }

    public override void Update()
    {
        // In any other state the whole base update is skipped for that frame.
        if (currentPlayerState == HKSpriteDefine.HKPlayerState.Fire)
        {
            base.Update();
        }
    }

    public override HKSpellDataL InstallSpellDataById(int _spellId)
    {
        HKSpellDataL spellData = base.InstallSpellDataById(_spellId);
        if (spellData == null) { return null; }

        spellData.SpellShortKey = GetSpellShortKeyById_Temp(_spellId);
        List<HKSpellDataL> samekeys;
        // The list for a shortcut key is created when the first spell for that key arrives.
        if (!spellShortKeys.TryGetValue(spellData.SpellShortKey, out samekeys))
        {
            samekeys = new List<HKSpellDataL>();
            spellShortKeys.Add(spellData.SpellShortKey, samekeys);
        }

        foreach (var item in samekeys)
        {
            if (item == null) { continue; }

            // If this spell id is already filed under the key, null is returned and nothing is
            // added.
            if (item.Data.id == _spellId) { return null; }
        }

        samekeys.Add(spellData);
        if (spellData.SpellShortKey == HKSpellDefine.SpellShortKey.NormalAttack)
        {
            // Sorting by combo_index in descending order turns indices 1, 3, 2 into 3, 2, 1.
            samekeys.Sort((_one, _other) =>
            {
                return _other.Data.combo_index.CompareTo(_one.Data.combo_index);
            });
        }
        else
        {
            // For any other key, every spell after the first in the list gets IsCdZero set, and
            // the one at index 0 keeps its cooldown.
            for (int i = 0; i < samekeys.Count; i++)
            {
                HKSpellDataL item = samekeys[i];
                if (item == null || i == 0) { continue; }
                item.IsCdZero = true;
            }
        }

        return spellData;
    }

    /// <summary>
    /// 特定技能或攻速变化时跳过rush逻辑
    /// </summary>
    /// <param name="_spellId"></param>
    /// <param name="_transition"></param>
    public override void RushPlaySpell(int _spellId, float _transition = 0)
    {
        if (_spellId == 1102 || _spellId == 1202 || _spellId == 1502)
        {
            PlaySpell(_spellId, 0.1f);
            return;
        }

        // Any attack speed other than exactly 1 plays the spell with the default transition
        // instead of rushing.
        if (attackSpeed != 1)
        {
            PlaySpell(_spellId);
            return;
        }
        base.RushPlaySpell(_spellId,_transition);
    }

    /// <summary>
    /// 鬼的技能临时按键处理
    /// </summary>
    /// <param name="_id"></param>
    /// <returns></returns>
    private HKSpellDefine.SpellShortKey GetSpellShortKeyById_Temp(int _id)
    {
        // Ids not listed here map to None, and those spells are still filed under the None key.
        switch (_id)
        {
            case 1012:
            case 1013:
            case 1014:
            case 1015:
                return HKSpellDefine.SpellShortKey.NormalAttack;
            case 1202:
                return HKSpellDefine.SpellShortKey.Spell01;
            case 1302:
                return HKSpellDefine.SpellShortKey.Spell02;
            case 1502:
                return HKSpellDefine.SpellShortKey.Spell03;
            case 1102:
                return HKSpellDefine.SpellShortKey.Roll;
            default:
                return HKSpellDefine.SpellShortKey.None;
        }
    }

    public override void SpriteInjured(HKAttackParams _attackParams) { }
    public override void InjuredAction(HKAttackParams _attackParams) { }

    public override void Stun() { }
    public override void StunEnd() { }
}
