/// <summary>
/// 资源检测的阶段, 按检测流程的顺序
/// </summary>
public enum ResCheckStage
{
    /// <summary>
    /// Declared first, so this is the enum's default value, zero.
    /// </summary>
    VersionValidate,
    ModelValidate,
    Ready,
    VersionFileCompare,
    DownloadingUpdateFile,
    DownloadDone,
    ResRebuildFinish,
}
