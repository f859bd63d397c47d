/*
 * Records the source that opened the mercenary list and decides whether a list entry gets a hint
 * marker. OpenMercenList reads the source from the event array and refreshes the list window. The
 * hint checks apply only when the source is the main mercenary window.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 佣兵列表管理器
/// </summary>
public partial class HKMercenListManager : HKSingletonMonoBehaviour<HKMercenListManager> {
    /// <summary>
    /// 佣兵列表的打开来源(与事件1070的参数一致)
    /// </summary>
    public enum MercenListType {
        mercenWindow = 1,   //佣兵主界面
        materialsAdd = 2,   //升星选材料
        goFight = 3,        //出战位置选佣兵
    }

    /// <summary>
    /// The last received source, compared against MercenListType values; it defaults to the main
    /// window.
    /// </summary>
    public int comeFrome = (int)MercenListType.mercenWindow;
	public List<HKMercenBaseData> selectedItemList = new List<HKMercenBaseData>();

    /// <summary>
    /// 事件1070 { 打开来源, 数量 }: 打开佣兵列表
    /// </summary>
    public void OpenMercenList(object _obj) {
        // Only element 0, the source, is read here.
        comeFrome = (int)((object[])_obj)[0];
        // 已打开时按新的来源刷新
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.MercenListWindow, false).GetComponent<HKMercenListWindow>().Refresh();
    }

    /// <summary>
    /// Returns false for any other source. Otherwise it fetches GetTunShiMercenList and defers to
    /// IsMercenShowTips.
    /// </summary>
    public bool IsSingleMercenItemTips(HKMercenBaseData _baseData) {
        if (comeFrome != (int)MercenListType.mercenWindow) {
            return false;
        }
        List<HKMercenBaseData> tunshiList = HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().GetTunShiMercenList();
        return IsMercenShowTips(_baseData, comeFrome, tunshiList);
    }

    /// <summary>
    /// The checks run in order and the first true wins: the unread flag, then each
    /// HKCityMainManager check, then each of the first spellCount spells. The result is false when
    /// the source is not the main window or nothing matches.
    /// </summary>
    public bool IsMercenShowTips(HKMercenBaseData _currData, int _comeFrome, List<HKMercenBaseData> _list) {
        if (_comeFrome != (int)MercenListType.mercenWindow) {
            return false;
        }
        if (_currData.unread) {
            return true;
        }
        if (HKSingletonMonoBehaviour<HKCityMainManager>.GetInstance().MercenTunshiTips(_list, _currData)) {
            return true;
        }
        if (HKSingletonMonoBehaviour<HKCityMainManager>.GetInstance().MercenResonanceTips(_currData)) {
            return true;
        }
        if (HKSingletonMonoBehaviour<HKCityMainManager>.GetInstance().MercenGoFigthTips(_currData)) {
            return true;
        }
        if (HKSingletonMonoBehaviour<HKCityMainManager>.GetInstance().VerifyMercenHalo(_currData)) {
            return true;
        }
        if (HKSingletonMonoBehaviour<HKCityMainManager>.GetInstance().VerifyMercenGetHalo(_currData)) {
            return true;
        }
        if (HKSingletonMonoBehaviour<HKCityMainManager>.GetInstance().MercenJinjieTips(_currData)) {
            return true;
        }
        int count = _currData.spellCount;
        for (int i = 0; i < count; i++) {
            var item = _currData.spellData[i];
            if (HKSingletonMonoBehaviour<HKCityMainManager>.GetInstance().VerifyMercenSkill(_currData, item.Key, item.Value)) {
                return true;
            }
        }
        return false;
    }
}
