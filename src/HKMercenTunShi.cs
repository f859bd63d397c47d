/*
 * Drives the level-up (devour) panel. SetData shows the target and publishes it as
 * HKMercenNetData.tunshi_Mercen, and SetPreviewData shows the server's forecast for the chosen
 * materials. Refresh resets the selection and preview after a level-up and shows the new data.
 */
using UnityEngine;

/// <summary>
/// 佣兵升级(吞噬)面板: 当前等级经验与服务器返回的升级预览
/// </summary>
public class HKMercenTunShi : MonoBehaviour
{
    public UILabel m_levelLabel;
    public UILabel m_expLabel;
    public UILabel m_previewLabel;
    public MercenSimpleItem m_mainMercen;

    public HKMercenBaseData data;

    /// <summary>
    /// 打开时清掉上次选的材料和预览
    /// </summary>
    public void OpenWin()
    {
        // The material selection lives in HKMercenListManager, so clearing it here clears it for
        // every user of that list.
        HKSingletonMonoBehaviour<HKMercenListManager>.GetInstance().selectedItemList.Clear();
        m_previewLabel.text = string.Empty;
    }

    public void SetData(HKMercenBaseData _data)
    {
        data = _data;
        HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().tunshi_Mercen = _data;
        // The main slot is set even for null, before the labels are cleared.
        m_mainMercen.SetData(_data);
        if (_data == null)
        {
            m_levelLabel.text = string.Empty;
            m_expLabel.text = string.Empty;
            return;
        }
        m_levelLabel.text = "[5F7477]Lv.[C6E7EC]" + _data.level;
        m_expLabel.text = string.Format("[c7e8ef]{0}[2fdcd6]/[-]{1}", _data.exp, _data.nextExp);
    }

    /// <summary>
    /// 升级成功返回: 清掉材料和预览, 显示新数据
    /// </summary>
    public void Refresh(HKMercenBaseData _data)
    {
        // Clearing first keeps the old preview and materials from staying beside the new data.
        OpenWin();
        SetData(_data);
        HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg(HKI18NDefine.Mercen_Tunshi_SUCCEED);
    }

    /// <summary>
    /// 吞噬所选材料后的预览(101210): 佣兵id, 等级, 经验, 下级经验
    /// </summary>
    public void SetPreviewData(int _mercenId, int _level, int _exp, int _nextExp)
    {
        // Replies for a mercenary other than the one shown are ignored, for example after
        // switching targets before the reply arrives.
        if (data == null || data.id != _mercenId)
        {
            return;
        }
        m_previewLabel.text = string.Format("[5F7477]Lv.[C6E7EC]{0}  [c7e8ef]{1}[2fdcd6]/[-]{2}", _level, _exp, _nextExp);
    }
}
