/*
 * Replaces a role's equipment children. It removes every direct child whose name has the Cloth_
 * prefix, then adds one empty child per non-null item, named with the prefix and item id, at the
 * role's local origin.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 换装：按装备在角色身上挂装备模型(占位子物体 Cloth_装备id)
/// </summary>
public class HKClothManager
{
    public const string CLOTH_PREFIX = "Cloth_";

    public static void ChangeCloth(GameObject _role, HKItemDataBase[] _items, HKSpriteDefine.HKPlayerState _occ)
    {
        List<GameObject> old = new List<GameObject>();
        foreach (Transform child in _role.transform)
        {
            if (child.name.StartsWith(CLOTH_PREFIX)) old.Add(child.gameObject);
        }
        foreach (GameObject go in old)
        {
            // Destroy takes effect at the end of the frame, so old and new children coexist until
            // then.
            GameObject.Destroy(go);
        }
        foreach (HKItemDataBase item in _items)
        {
            if (item == null) continue;
            GameObject cloth = new GameObject(CLOTH_PREFIX + item.id);
            cloth.transform.parent = _role.transform;
            cloth.transform.localPosition = Vector3.zero;
        }
    }
}
