/// <summary>
/// 创建角色成功: the new role in the layout of C100003_RoleListBack, handed to
/// HKEventSystem.createroleDataBack (event 1003), which enters the game with it.
/// </summary>
public class C100008_CreateRoleBack
{
    public static void parseData()
    {
        HKHeroData data = C100003_RoleListBack.ReadHeroData();
        HKEventSystem.getInstance().broadcastEvent(1003, data);
    }
}
