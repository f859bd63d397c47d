/// <summary>
/// 配置表行的通用接口, ASSIST_KEY 是表内的查找键
/// </summary>
public interface HKDataModelInterface
{
    int ASSIST_KEY { get; set; }
}
