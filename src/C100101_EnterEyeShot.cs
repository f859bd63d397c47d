using UnityEngine;
using HKNetCore;

/// <summary>
/// 玩家进入视野: a short count of players, each id int, m_name_i18n, occupation byte, m_type byte
/// (0 player, 1 PVP robot, 2 ghost: HKSpriteManager.PLAYER_TYPE_*), level short,
/// hp, hp_max ints, move_speed float and the position (x, y, z floats). Each one not yet shown is
/// added by HKSpriteManager.AddPlayerEnterMap.
/// </summary>
public class C100101_EnterEyeShot
{
    public static void parseData()
    {
        int count = HKNetWorkMessageBack.ReadShort();
        for (int i = 0; i < count; i++)
        {
            HKSpriteData data = new HKSpriteData();
            data.id = HKNetWorkMessageBack.ReadInt();
            data.m_name_i18n = HKNetWorkMessageBack.ReadString();
            data.occupation = HKNetWorkMessageBack.ReadByte();
            data.m_type = HKNetWorkMessageBack.ReadByte();
            data.level = HKNetWorkMessageBack.ReadShort();
            data.hp = HKNetWorkMessageBack.ReadInt();
            data.hp_max = HKNetWorkMessageBack.ReadInt();
            data.move_speed = HKNetWorkMessageBack.ReadFloat();
            float x = HKNetWorkMessageBack.ReadFloat();
            float y = HKNetWorkMessageBack.ReadFloat();
            float z = HKNetWorkMessageBack.ReadFloat();
            HKSpriteManager manager = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance();
            if (data.id != HKSpriteManager.heroId && manager.FindPlayrById(data.id + "") == null)
            {
                manager.AddPlayerEnterMap(data, new Vector3(x, y, z), true, true);
            }
        }
    }
}
