/*
 * Shows the inlaid spell names for a run of shortcut keys on the passive page, reading ids from
 * HKSpellNetData and names from HKSpellDataManager.
 */
using UnityEngine;

/// <summary>
/// 技能窗口的被动页：快捷键 3-5 上镶嵌的符文技能
/// </summary>
public class HKSpellPassiveLayer : MonoBehaviour
{
    public UILabel[] passiveItems = new UILabel[0];

    public void InitWithPassiveItem()
    {
        for (int i = 0; i < passiveItems.Length; i++)
        {
            passiveItems[i].gameObject.SetActive(true);
        }
    }

    public void RefreshSpellPassive()
    {
        for (int i = 0; i < passiveItems.Length; i++)
        {
            // Label i reads key i + 3, so label 0 shows key 3 and label 2 shows key 5.
            int spellId = HKSingletonMonoBehaviour<HKSpellNetData>.GetInstance().GetKeyInlaySpellId(i + 3);
            HKSpellDataBase spell = HKSingletonMonoBehaviour<HKSpellDataManager>.GetInstance().GetSpellDataById(spellId);
            passiveItems[i].text = spell != null ? spell.skill_name_i18n : string.Empty;
        }
    }
}
