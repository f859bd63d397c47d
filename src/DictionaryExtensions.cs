using System.Collections.Generic;

/// <summary>
/// 字典扩展.
/// </summary>
public static class DictionaryExtensions
{
    /// <summary>Sets the value of the key, adding the key when it is missing.</summary>
    public static void AddOrReplace<TKey, TValue>(this Dictionary<TKey, TValue> dic, TKey key, TValue value)
    {
        dic[key] = value;
    }
}
