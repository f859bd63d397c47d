/*
 * Looks up UI text by key from a JSON table loaded once on first use, returning the key itself
 * when it is absent.
 */
using System.Collections.Generic;
using LitJson;
using UnityEngine;

/// <summary>
/// 界面文字表(HKAsset/Res2DString.json, 键 -> 文字), 找不到键时返回键本身
/// </summary>
public class Res2DStringUtil
{
    private static Dictionary<string, string> texts;

    public static string GetText(string _key)
    {
        if (texts == null)
        {
            TextAsset text = Resources.Load<TextAsset>("HKAsset/Res2DString");
            // A missing asset yields an empty table, so every lookup then returns its key.
            texts = text == null ? new Dictionary<string, string>() : JsonMapper.ToObject<Dictionary<string, string>>(text.text);
        }
        string value;
        return texts.TryGetValue(_key, out value) ? value : _key;
    }
}
