/*
 * Fills one label per grade item from the world boss manager's data, hiding labels beyond the item
 * count and hiding all of them when the data is null.
 */
using UnityEngine;

/// <summary>
/// 泰坦远征结算界面: 每名玩家的伤害占比和所得物品, 数据为 HKWorldBossManager.Gradedata
/// </summary>
public class HKTimeSpaceGradeWindow : HKUIWindowBase
{
    public UILabel[] playerLabels;

    public override void OnUpdateInfo()
    {
        HKWorldBossDefine.HKGradeInfo info = HKSingletonMonoBehaviour<HKWorldBossManager>.GetInstance().Gradedata;
        for (int i = 0; i < playerLabels.Length; i++)
        {
            bool has = info != null && i < info.GradeItems.Count;
            playerLabels[i].gameObject.SetActive(has);
            if (!has) continue;
            HKWorldBossDefine.HKGradeItem item = info.GradeItems[i];
            // DamRadio formats with "0%", so 0.356 reads 36%; each reward then appends name x
            // count, using the raw id when the item table has no row.
            string text = item.Name + "  " + item.DamRadio.ToString("0%");
            foreach (var pair in item.Items)
            {
                HKItemDataBase itemData = HKSingletonMonoBehaviour<HKItemDataManager>.GetInstance().GetItemDataById(pair.Key);
                text += "  " + (itemData != null ? itemData.name_i18n : pair.Key.ToString()) + " x" + pair.Value;
            }
            playerLabels[i].text = text;
        }
    }
}
