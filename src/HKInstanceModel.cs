/// <summary>
/// 关卡表(instance_model)的一行
/// </summary>
public class HKInstanceModel
{
    public int id;
    public string instance_name_i18n;
    public int chapter_id;
    /// <summary>1普通，2困难</summary>
    public int difficulty;
    /// <summary>关卡类型，2为支线</summary>
    public int instance_type;
    /// <summary>进入消耗的体力</summary>
    public int cost_physical;
    /// <summary>防守关卡的配置(instance_config 的 id)</summary>
    public int defence_instance_config_id;
}
