/*
 * Serialized table of WindowModel rows, handing its list to the HKScriptableObject base through
 * GetDatas.
 */
using System.Collections.Generic;
public class HKUIWindowesPathTable : HKScriptableObject<WindowModel>
{
    public List<WindowModel> Datas = new List<WindowModel>();
    #region override
    protected override System.Collections.Generic.List<WindowModel> GetDatas()
    {
        return Datas;
    }
    #endregion

}
