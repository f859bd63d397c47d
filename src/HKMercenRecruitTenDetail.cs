/*
 * Shows the ten-recruit results. Each slot passes its clicks on to OnTenItemClick, SetData fills
 * the slots in order, and every particle effect is played or stopped together.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 十连招募结果
/// </summary>
public class HKMercenRecruitTenDetail : MonoBehaviour
{
    public List<HKMercenRecruitTenItem> items = new List<HKMercenRecruitTenItem>();
    public List<ParticleSystem> itemParticles = new List<ParticleSystem>();

    public Action<HKMercenRecruitTenItem> OnTenItemClick;

    void Awake()
    {
        for (int i = 0; i < items.Count; i++)
        {
            items[i].OnItemClick = OnItemShowClick;
        }
    }

    private void OnItemShowClick(HKMercenAndItemShow _item)
    {
        if (OnTenItemClick != null)
        {
            // The cast holds because this handler is wired only to the slots in the items list.
            OnTenItemClick((HKMercenRecruitTenItem)_item);
        }
    }

    public void SetData(List<HKMercenAndItemModel> _list)
    {
        gameObject.SetActive(true);
        for (int i = 0; i < items.Count; i++)
        {
            // Slots past the end of the list get null. For example, 7 results leave slots 8 to 10
            // with null.
            items[i].SetData(i < _list.Count ? _list[i] : null);
        }
        ShowItemParticle(true);
    }

    public void ShowItemParticle(bool b)
    {
        for (int i = 0; i < itemParticles.Count; i++)
        {
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().PlayUIEffect(itemParticles[i], b);
        }
    }
}
