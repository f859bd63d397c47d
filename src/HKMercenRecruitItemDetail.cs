/*
 * Shows a single recruit result slot with its particle effect and passes slot clicks on to
 * OnItemDetailClick.
 */
using System;
using UnityEngine;

/// <summary>
/// 单次招募结果(一个佣兵或一个物品)
/// </summary>
public class HKMercenRecruitItemDetail : MonoBehaviour
{
    public HKMercenRecruitTenItem item;
    public ParticleSystem itemParticle;

    public Action<HKMercenRecruitTenItem> OnItemDetailClick;

    void Awake()
    {
        item.OnItemClick = OnItemShowClick;
    }

    /// <summary>
    /// Ignores the clicked argument and always passes this component's own item.
    /// </summary>
    private void OnItemShowClick(HKMercenAndItemShow _item)
    {
        if (OnItemDetailClick != null)
        {
            OnItemDetailClick(item);
        }
    }

    public void SetData(HKMercenAndItemModel _data)
    {
        // Activates the object before filling the slot and playing the particle.
        gameObject.SetActive(true);
        item.SetData(_data);
        ShowItemParticle(true);
    }

    public void ShowItemParticle(bool b)
    {
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().PlayUIEffect(itemParticle, b);
    }
}
