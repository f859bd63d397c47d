using HKNetCore;

/// <summary>
/// 玩家元素刷新: the player's id and its element (HKSpriteDefine.HKPlayerState as a byte), set on
/// that player's data; the hero's m_element is what HKTuiJinMercenBattleWindow checks a change
/// against.
/// </summary>
public class C100106_ElementOtherPlayerRefresh
{
    public static void parseData()
    {
        int id = HKNetWorkMessageBack.ReadInt();
        int element = HKNetWorkMessageBack.ReadByte();
        HKSpriteL player = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().FindPlayrById(id + "");
        if (player != null)
        {
            player.Data.m_element = element;
        }
    }
}
