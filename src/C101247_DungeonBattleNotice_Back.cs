/*
 * Adds a dungeon-module menu tip saying the player's dungeon was assaulted; nothing is read from
 * the stream.
 */
using UnityEngine;

public class C101247_DungeonBattleNotice_Back
{
    public static void parseData()
    {

        HKMenuButtonTipsManager.GetInstance().AddTipsByType(HKModuleDefine.moduleType.Dungeon, "Somebody assault your dungeon！");
    }
}
