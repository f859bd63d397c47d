/*
 * Applies a guild position change for one player, using the place codes listed below. The local
 * hero's own place is updated in HKGuildNetData. An active details sub-window gets a different
 * callback depending on whether the player is the hero, and its change-tips object is then hidden.
 */
using UnityEngine;
using HKNetCore;

public class C_102207_GuildChangeplaces
{

    public static void parseData()
    {
        //玩家ID 
        int playerId = HKNetWorkMessageBack.ReadInt();
        //公会职位 0-会员，1-副会长，2-会长3-元老
        int place = HKNetWorkMessageBack.ReadByte();

        if (HKSpriteManager.heroId == playerId)
        {
            HKGuildNetData.GetInstance().ChangePlace(place);
        }
        GameObject guildLayer = HKUIManager.GetInstance().GetWindow(HKUIDefine.WindowType.GuildManageWindow);
        if (guildLayer != null && guildLayer.activeInHierarchy)
        {
            HKGuildDetailsWindow window = guildLayer.GetComponent<HKGuildManageWindow>().m_GuildDetailsWin;
            if (window != null && window.gameObject.activeInHierarchy)
            {
                if (HKSpriteManager.heroId != playerId)
                {
                    window.OnChangePlaceBack(playerId, place);
                }
                else
                {
                    window.OnChangeListPlaceBack(playerId, place);
                }
                window.guildChangeTipsObj.gameObject.SetActive(false);
            }
        }
    }
}
