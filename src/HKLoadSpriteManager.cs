using UnityEngine;

/// <summary>
/// 场景物体加载: 按完整资源路径或按名字(HKSprite/种类/名字)实例化
/// </summary>
public class HKLoadSpriteManager : HKSingletonMonoBehaviour<HKLoadSpriteManager>
{
    public GameObject LoadSpriteByFullPath(string _path)
    {
        GameObject prefab = Resources.Load<GameObject>(_path);
        if (prefab == null)
        {
            HKDebug.Error("找不到预制体:" + _path, "HKDEBUG");
            return null;
        }
        GameObject go = GameObject.Instantiate(prefab) as GameObject;
        go.name = prefab.name;
        return go;
    }

    public GameObject LoadSpriteByName(string _name, object _loadType)
    {
        return HKResLoad.GetInstance().Load(_name, true, _loadType, "HKSprite/" + _loadType) as GameObject;
    }
}
