/*
 * Loads each Resources atlas path in turn and gives a UISprite the atlas that holds the named
 * sprite, then sets the name.
 */
using UnityEngine;

/// <summary>
/// 图标设置: 在给出的图集(资源路径, 按顺序)里找含这个精灵的, 设给 UISprite
/// </summary>
public class HKIconManager
{
    public static void SetImage(UISprite _sprite, string _atlasPath, string _spriteName, bool _pixelPerfect = true)
    {
        SetImage(_sprite, new string[] { _atlasPath }, _spriteName, _pixelPerfect);
    }

    public static void SetImage(UISprite _sprite, string[] _atlasPaths, string _spriteName, bool _pixelPerfect = true)
    {
        if (_sprite == null)
        {
            return;
        }
        foreach (string path in _atlasPaths)
        {
            UIAtlas atlas = Resources.Load<UIAtlas>(path);
            // An atlas is taken if it holds the sprite, or if the sprite has no atlas yet; later
            // paths win, so with [A, B] both holding it, B is kept.
            if (atlas != null && (atlas.GetSprite(_spriteName) != null || _sprite.atlas == null))
            {
                _sprite.atlas = atlas;
            }
        }
        _sprite.spriteName = _spriteName;
        if (_pixelPerfect)
        {
            _sprite.MakePixelPerfect();
        }
    }
}
