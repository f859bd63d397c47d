/*
 * Keeps a map from each downed teammate to the character going to revive it, and opens the team
 * hero info bar shown during battle.
 */
using System.Collections.Generic;

/// <summary>
/// 公会BOSS战：复活队友与战斗界面
/// </summary>
public class HKGuildBossManager : HKSingletonMonoBehaviour<HKGuildBossManager>
{
    /// <summary>
    /// 倒地的队友 -> 前去复活他的角色
    /// </summary>
    public Dictionary<HKSpriteL, HKSpriteL> reviveSprites = new Dictionary<HKSpriteL, HKSpriteL>();

    public void AddRevieSprite(HKSpriteL _deadSprite, HKSpriteL _reviveSprite)
    {
        // Indexer assignment replaces any earlier entry, so each downed sprite has at most one
        // reviver.
        reviveSprites[_deadSprite] = _reviveSprite;
    }

    public void ClearRevieSprite(HKSpriteL _deadSprite)
    {
        // Remove does nothing when the sprite has no entry.
        reviveSprites.Remove(_deadSprite);
    }

    /// <summary>
    /// 打开战斗中上方的队伍英雄信息栏
    /// </summary>
    public void OpenTeamHeroInfoWin()
    {
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.MainHeroInfo, false);
    }
}
