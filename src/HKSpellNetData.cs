/*
 * Maps each shortcut key slot to its inlaid spell id. A key that is absent yields 0, because
 * TryGetValue leaves the out value at its default.
 */
using System.Collections.Generic;

/// <summary>
/// 技能网络数据：各快捷键位上镶嵌的符文技能
/// </summary>
public class HKSpellNetData : HKSingletonMonoBehaviour<HKSpellNetData>
{
    /// <summary>
    /// 快捷键位 -> 镶嵌的技能id
    /// </summary>
    public Dictionary<int, int> keyInlaySpells = new Dictionary<int, int>();

    //没有镶嵌返回0
    public int GetKeyInlaySpellId(int _key)
    {
        int id;
        keyInlaySpells.TryGetValue(_key, out id);
        return id;
    }
}
