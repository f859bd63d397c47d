/// <summary>
/// 已获得的一只坐骑
/// </summary>
public class HKMountGetModel
{
    public int modelId;     //坐骑id
    public int Stage;       //当前阶数

    /// <summary>
    /// 坐骑基础表
    /// </summary>
    public TableHorseModel Data
    {
        // Looked up on each access rather than cached, so it reflects the table manager at the
        // time of the call.
        get { return HKSingletonMonoBehaviour<HKHorseModelManager>.GetInstance().GetHorseTableById(modelId); }
    }

    /// <summary>
    /// 当前阶数的升阶表
    /// </summary>
    public TableHorseStageModel StageData
    {
        // Keyed by both the mount id and its current stage, so the result follows any change to
        // Stage.
        get { return HKSingletonMonoBehaviour<HKHorseStageManager>.GetInstance().GetHorseStageById(modelId, Stage); }
    }

    /// <summary>
    /// 是否已到最高阶
    /// </summary>
    public bool isMaxStage
    {
        // Also read through the stage manager on each access, using the same id and stage pair.
        get { return HKSingletonMonoBehaviour<HKHorseStageManager>.GetInstance().IsHorseStageMaxLevel(modelId, Stage); }
    }
}
