using HKNetCore;

/// <summary>
/// 副本最佳通关: HKInstanceBestPass's fields in order (m_instanceId int, m_playerName, m_passTime
/// int) into HKChapterDataManager.m_InstanceBastPass; HKEventSystem.RefreshInstanceBestPass
/// (event 1304) refreshes.
/// </summary>
public class C101118_InstanceBestPass_Back
{
    public static void parseData()
    {
        HKInstanceBestPass pass = new HKInstanceBestPass();
        pass.m_instanceId = HKNetWorkMessageBack.ReadInt();
        pass.m_playerName = HKNetWorkMessageBack.ReadString();
        pass.m_passTime = HKNetWorkMessageBack.ReadInt();
        HKSingletonMonoBehaviour<HKChapterDataManager>.GetInstance().m_InstanceBastPass = pass;
        HKEventSystem.getInstance().broadcastEvent(1304, null);
    }
}
