/// <summary>
/// 进入时空裂隙 (answers RiftEnterForDefense / RiftEnterForDekaron): no fields; loads the rift
/// scene, the one CommonTools.IsInRift and HKRiftNetData.IsShowTeamHeroListForLord name.
/// </summary>
public class C_104002_RiftEnterForDefense_Back
{
    public static void parseData()
    {
        HKSingletonMonoBehaviour<HKLoadSceneManager>.GetInstance().LoadSceneByLoadingScene("HKScene_ShiKongLieXi");
    }
}
