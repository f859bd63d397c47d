/// <summary>
/// 版本文件中的一条资源记录(JSON反序列化)
/// </summary>
public class HKAssetContentItem
{
    public string guid;
    public string bundleName;
    public ResKind kind;
    public string MD5;
    /// <summary>
    /// Version number of this record; field names are matched to the JSON keys.
    /// </summary>
    public int versoinNum;
    public int downloadSize;
}
