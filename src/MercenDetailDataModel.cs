/// <summary>
/// 用于记录详情的数据
/// </summary>
public class MercenDetailDataModel
{
	/// <summary>
	/// Tells the mercenary window which panel to open directly; None means the detail page.
	/// </summary>
	public enum openType
	{
		None = 0,//空
        UpGrade = 1,//升级
        UpStart = 2,//升星
	}

    /// <summary>
    /// 打开类型
    /// </summary>
    public openType OpenTypeWin;

    /// <summary>
    /// 详情数据
    /// </summary>
    public HKMercenBaseData detailData;
}
