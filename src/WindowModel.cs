/*
 * Serializable row that links a window type to a Path string and a root type; ASSIST_KEY reads and
 * writes WindowType as an int, so the window type also serves as the row key.
 */
using System;

[Serializable]
public class WindowModel : HKDataModelInterface
{
    public HKUIDefine.WindowType WindowType = HKUIDefine.WindowType.None;
    public string Path;

    public HKUIDefine.RootType RootType = HKUIDefine.RootType.CommonUI;


    public bool LifeByScene;

    public bool IsDefault;
    #region interface
    public int ASSIST_KEY
    {
        get { return (int)WindowType; }
        set { WindowType = (HKUIDefine.WindowType)value; }
    }
    #endregion
}
