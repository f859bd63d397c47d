/// <summary>
/// 时空裂隙收益面板从哪里打开/关闭
/// </summary>
public class RiftProfitTipsType
{
    /// <summary>
    /// Plain int constants, not an enum, so any int is accepted where these are expected.
    /// </summary>
    public const int Enter = 0;         //面板自身的确认关闭
    public const int OpenWin = 1;       //裂隙列表窗口
    public const int InSceneWin = 2;    //裂隙场景内窗口
}
