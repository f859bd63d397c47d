/*
 * Keeps the hero's active property and displayed title ids and notifies the server: each setter
 * updates TitleData, then sends one message whose code is set or uninstall by _set, carrying a
 * type byte (1 property, 2 show) and the id.
 */
using HKNetCore;

/// <summary>
/// 称号：主角的称号数据，设置/取消 属性称号和显示称号
/// </summary>
public class HKTitleManager : HKSingletonMonoBehaviour<HKTitleManager>
{
    /// <summary>佩戴称号(答复 103501 称号信息)，卸下称号(答复 103502)</summary>
    private const int TITLE_SET_CODE = 103501;
    private const int TITLE_UNINSTALL_CODE = 103502;
    private const byte TYPE_PROPERTY = 1;
    private const byte TYPE_SHOW = 2;

    public HKTitleSystemDefine.TitleData data = new HKTitleSystemDefine.TitleData();

    /// <summary>
    /// _set 为 true 让该称号的属性生效，否则取消
    /// </summary>
    public void OnSettingPropertyTitle(int _id, bool _set)
    {
        // Unsetting stores 0 locally but still sends _id, naming the title to remove.
        data.CurrentPropertyID = _set ? _id : 0;
        Send(TYPE_PROPERTY, _id, _set);
    }

    /// <summary>
    /// _set 为 true 头顶显示该称号，否则取消
    /// </summary>
    public void OnSettingShowTitle(int _id, bool _set)
    {
        data.CurrentShowTitleID = _set ? _id : 0;
        Send(TYPE_SHOW, _id, _set);
    }

    private void Send(byte _type, int _id, bool _set)
    {
        HKMessageBean bean = HKMessageBean.Instance(_set ? TITLE_SET_CODE : TITLE_UNINSTALL_CODE);
        bean.add(_type);
        bean.add(_id);
        HKNetManager.GetInstance().Send(bean);
    }
}
