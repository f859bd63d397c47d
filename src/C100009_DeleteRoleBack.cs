using HKNetCore;

/// <summary>
/// 删除角色成功: the deleted role's id, handed as int[] { id } to HKEventSystem.deleteRoleDataBack
/// (event 1004).
/// </summary>
public class C100009_DeleteRoleBack
{
    public static void parseData()
    {
        int id = HKNetWorkMessageBack.ReadInt();
        HKEventSystem.getInstance().broadcastEvent(1004, new int[] { id });
    }
}
