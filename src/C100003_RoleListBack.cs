using HKNetCore;

/// <summary>
/// 角色列表: a short count, then per role id, name, occupation, level, power, exp and the exp of
/// the level. The array goes to HKEventSystem.roleListBack (event 1002): empty opens role
/// creation, else role selection.
/// </summary>
public class C100003_RoleListBack
{
    public static void parseData()
    {
        HKSingletonMonoBehaviour<HKWaittingWindowTools>.GetInstance().closeWaittingWindow();
        int count = HKNetWorkMessageBack.ReadShort();
        HKHeroData[] roles = new HKHeroData[count];
        for (int i = 0; i < count; i++)
        {
            roles[i] = ReadHeroData();
        }
        HKEventSystem.getInstance().broadcastEvent(1002, roles);
    }

    /// <summary>
    /// One role as C100003 and C100008 send it.
    /// </summary>
    public static HKHeroData ReadHeroData()
    {
        HKHeroData data = new HKHeroData();
        data.id = HKNetWorkMessageBack.ReadInt();
        data.m_name_i18n = HKNetWorkMessageBack.ReadString();
        data.occupation = HKNetWorkMessageBack.ReadByte();
        data.level = HKNetWorkMessageBack.ReadShort();
        data.power = HKNetWorkMessageBack.ReadInt();
        data.curr_exp = HKNetWorkMessageBack.ReadLong();
        data.LvMaxExp = HKNetWorkMessageBack.ReadLong();
        return data;
    }
}
