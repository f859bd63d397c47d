/*
 * Adds the monster behaviour component to a game object. Model ids registered in init get their
 * own subclass, and any other id gets plain HKSpriteMonsterL.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 怪物工厂：有专门逻辑的怪物模型id挂自己的组件，其余挂 HKSpriteMonsterL
/// </summary>
public class HKMonsterFactory : HKSingletonMonoBehaviour<HKMonsterFactory>
{
    private readonly Dictionary<int, Func<GameObject, HKSpriteMonsterL>> creators = new Dictionary<int, Func<GameObject, HKSpriteMonsterL>>();

    public void init()
    {
        creators.Clear();
        creators[1450] = go => go.AddComponent<HKMonster_1450>();
    }

    public HKSpriteMonsterL CreateMonster(int _modelId, GameObject _go)
    {
        // The table is filled on first use; init clears it first, so calling it again just
        // rebuilds it.
        if (creators.Count == 0) init();
        Func<GameObject, HKSpriteMonsterL> creator;
        if (creators.TryGetValue(_modelId, out creator))
        {
            return creator(_go);
        }
        return _go.AddComponent<HKSpriteMonsterL>();
    }
}
