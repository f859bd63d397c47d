/*
 * Instantiates scene objects either from a full Resources path or through HKResLoad by name, and
 * records each one in a single list. ClearScene destroys every recorded object, so call it before
 * the scene changes.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 场景物体加载: 按完整资源路径或按名字(HKSprite/种类/名字)实例化; 加载的物体属于当前场景, 换场景时 ClearScene 销毁
/// </summary>
public class HKLoadSpriteManager : HKSingletonMonoBehaviour<HKLoadSpriteManager>
{
    /// <summary>
    /// Holds every object created by either load method until ClearScene runs.
    /// </summary>
    private List<GameObject> sceneObjects = new List<GameObject>();

    public GameObject LoadSpriteByFullPath(string _path)
    {
        GameObject prefab = Resources.Load<GameObject>(_path);
        if (prefab == null)
        {
            HKDebug.Error("找不到预制体:" + _path, "HKDEBUG");
            return null;
        }
        GameObject go = GameObject.Instantiate(prefab) as GameObject;
        // Instantiate appends "(Clone)" to the name, so the prefab's name is copied back.
        go.name = prefab.name;
        sceneObjects.Add(go);
        return go;
    }

    public GameObject LoadSpriteByName(string _name, object _loadType)
    {
        // The folder is "HKSprite/" plus the load type's string form, so a type value Monster
        // gives "HKSprite/Monster".
        GameObject go = HKResLoad.GetInstance().Load(_name, true, _loadType, "HKSprite/" + _loadType) as GameObject;
        if (go != null)
        {
            sceneObjects.Add(go);
        }
        return go;
    }

    public void ClearScene()
    {
        foreach (GameObject go in sceneObjects)
        {
            // Unity's null check also skips entries already destroyed elsewhere.
            if (go != null)
            {
                Destroy(go);
            }
        }
        sceneObjects.Clear();
    }
}
