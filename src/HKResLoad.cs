/*
 * Loads assets by name, first from a downloaded bundle found through assetContentItemDic and
 * HKResCheckManager.assetBundleDic, otherwise from Resources, and can keep results in a
 * per-instance cache keyed by path and name. LoadConfig uses the bundle step alone. Each bundle is
 * opened for one asset and unloaded with false, which releases the bundle but keeps the loaded
 * asset.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;

/// <summary>
/// 资源加载: 先找资源检测下载到本地的资源包(assetContentItemDic 里有登记的), 没有再用 Resources
/// </summary>
public class HKResLoad
{
    /// <summary>
    /// 本地已有的资源包: 包名 -> MD5, 由 HKResCheckManager 重建
    /// </summary>
    public static Dictionary<string, string> assetContentItemDic = new Dictionary<string, string>();

    private static HKResLoad instance;
    private Dictionary<string, Object> cache = new Dictionary<string, Object>();

    public static HKResLoad GetInstance()
    {
        if (instance == null)
        {
            instance = new HKResLoad();
        }
        return instance;
    }

    /// <summary>
    /// 加载 _path/_name 的资源; _isInstantiate 时返回实例化出的 GameObject; _isCache 时记住加载结果
    /// </summary>
    public object Load(string _name, bool _isInstantiate, object _type, string _path, bool _isCache = false)
    {
        string key = _path + "/" + _name;
        Object asset;
        // A cached asset Unity has since destroyed compares equal to null, so it is loaded again.
        if (!cache.TryGetValue(key, out asset) || asset == null)
        {
            // The bundle lookup uses _name alone, while Resources and the cache use _path/_name;
            // e.g. name Hero with path Model gives key Model/Hero.
            asset = LoadFromBundle(_name);
            if (asset == null)
            {
                // 贴图以外都是预制体(模型, 界面)
                asset = AssetBundleType.Texture.Equals(_type) ? Resources.Load<Texture>(key) : Resources.Load<GameObject>(key);
            }
            if (asset == null)
            {
                HKDebug.Error("资源加载失败:" + key + " 类型:" + _type, "HKDEBUG");
                return null;
            }
            if (_isCache)
            {
                cache[key] = asset;
            }
        }
        // A Texture is returned as is even with _isInstantiate set; a cached GameObject is cloned
        // on each call.
        if (_isInstantiate && asset is GameObject)
        {
            return GameObject.Instantiate(asset);
        }
        return asset;
    }

    /// <summary>
    /// 加载配置表: 只找下载的资源包, 没有返回 null(调用方再用 Resources.Load("DataBaseTables/..."))
    /// </summary>
    public object LoadConfig(string _name)
    {
        return LoadFromBundle(_name);
    }

    private Object LoadFromBundle(string _name)
    {
        string md5;
        HKAssetContentItem item;
        // Name to MD5, then MD5 to the bundle entry holding kind and bundle name; a miss at either
        // step returns null.
        if (!assetContentItemDic.TryGetValue(_name, out md5) || !HKResCheckManager.assetBundleDic.TryGetValue(md5, out item))
        {
            return null;
        }
        string path = HKFileHelper.GetLocalPath() + "/" + item.kind + "/" + item.bundleName + "." + HKResCheckManager.outputLocalPathSuffix;
        if (!File.Exists(path))
        {
            return null;
        }
        AssetBundle bundle = AssetBundle.LoadFromFile(path);
        if (bundle == null)
        {
            return null;
        }
        Object asset = bundle.LoadAsset(_name);
        bundle.Unload(false);
        return asset;
    }
}
