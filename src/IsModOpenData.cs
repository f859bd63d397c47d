/// <summary>
/// 功能模块是否开启的查询结果
/// </summary>
public class IsModOpenData
{
    public bool isOpen;

    public IsModOpenData(bool _isOpen)
    {
        isOpen = _isOpen;
    }

    /// <summary>
    /// Lets a bool be returned where IsModOpenData is expected; each conversion allocates a new
    /// instance.
    /// </summary>
    public static implicit operator IsModOpenData(bool _isOpen)
    {
        return new IsModOpenData(_isOpen);
    }
}
