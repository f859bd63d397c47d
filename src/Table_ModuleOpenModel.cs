/// <summary>
/// 功能开放表的一行
/// </summary>
public class Table_ModuleOpenModel
{
    /// <summary>
    /// The table id is stored directly as a HKModuleDefine.moduleType value.
    /// </summary>
    public HKModuleDefine.moduleType id;
    public string model_name_i18n;
    public int unlock_level;
}
