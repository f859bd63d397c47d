/*
 * Reads one friend-system player record from the current network reply through
 * HKNetWorkMessageBack's sequential readers. The fields come in a fixed order and width, and the
 * record is tagged with the tab it was requested for.
 */
using HKNetCore;

/// <summary>
/// 从好友系统的回包中读出一名玩家
/// </summary>
public class HKFriendInfoCommand
{
    /// <summary>
    /// 按 HKFriendVo 字段顺序读取：id(int) 名字(string) 职业(byte) 等级(short) vip(byte) 战力(int)
    /// 公会名(string) 爵位名(string) 在线(bool) 最后上线(long) 可送体力次数(byte) 收到体力次数(byte)。
    /// id 不大于0的玩家读完后返回null
    /// </summary>
    public static HKFriendVo parsePlayerInfoData(HKFriendVo.Tab_Style _tabStyle)
    {
        HKFriendVo vo = new HKFriendVo();
        // The read order must match what the server sends. Reading any field out of order shifts
        // every field after it.
        vo.player_id = HKNetWorkMessageBack.ReadInt();
        vo.player_name = HKNetWorkMessageBack.ReadString();
        vo.player_job = (HKSpriteDefine.HKPlayerState)HKNetWorkMessageBack.ReadByte();
        vo.player_level = HKNetWorkMessageBack.ReadShort();
        vo.player_vip_level = HKNetWorkMessageBack.ReadByte();
        vo.player_gs = HKNetWorkMessageBack.ReadInt();
        vo.player_guild_name = HKNetWorkMessageBack.ReadString();
        vo.PeerageName = HKNetWorkMessageBack.ReadString();
        vo.onLine = HKNetWorkMessageBack.ReadBool();
        vo.Date = HKNetWorkMessageBack.ReadLong();
        vo.give_him_sp_limit = HKNetWorkMessageBack.ReadByte();
        vo.receive_sp_count = HKNetWorkMessageBack.ReadByte();
        vo.tabStyle = _tabStyle;
        // The whole record is read before the id check, so the reader is past this record even
        // when null is returned for an id of zero or less.
        return vo.player_id > 0 ? vo : null;
    }
}
