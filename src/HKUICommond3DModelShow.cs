/// <summary>
/// UI菜单中3D模型展示基类
/// 增加一个摄像机，
/// 
/// </summary>


using UnityEngine;
using System.Collections.Generic;

public class HKUICommond3DModelShow : MonoBehaviour
{
    public GameObject[] ModelRoot;

    [HideInInspector]
    public HKSpriteL showObj;

    public Camera modelCamera;

    /// <summary>
    /// Scales the model camera by how far the UI camera's orthographic size is from 1. For example,
    /// a UI size of 1.5 turns a model camera size of 4 into 4 + 4 × 0.5 = 6, and a UI size of 1
    /// leaves it unchanged.
    /// </summary>
    void Awake()
    {
        Camera c = HKSingletonMonoBehaviour<HKCameraManager>.GetInstance().GetCameraByLayer("UI");
        if (c != null)
        {
            float size = c.orthographicSize - 1;
            modelCamera.orthographicSize = modelCamera.orthographicSize + (modelCamera.orthographicSize * size);
        }
    }


    #region 设置角色模型

    /// <summary>
    ///设置UI角色
    /// </summary>
    public HKSpriteL SetPlayer(List<HKItemDataBase> _items, HKItemDataBase _wing = null)
    {
        // Builds a UI copy of the hero from the result of HKClone, renamed with an "_UI" suffix
        // and keeping the hero's occupation.
        HKHeroL hero = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero;
        HKSpriteData heroData = hero.Data.HKClone();
        if (heroData != null)
        {
            heroData.m_name_i18n = hero.name + "_UI";
            heroData.occupation = hero.Data.occupation;
            heroData.id = UnityEngine.Random.Range(-10000, -20000);   //id唯一，用于衣服
        }
        // Spawns the player sprite, then applies the given items as clothing for its occupation.
        HKPlayerL tempSprite = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().AddPlayerEnterMap(heroData, Vector3.zero, false,false);

        HKClothManager.ChangeCloth(tempSprite.gameObject, _items.ToArray(), (HKSpriteDefine.HKPlayerState)tempSprite.Data.occupation);

        if (_wing != null)
        {
            HKPlayerL.WingShowOrHide(tempSprite.transform, _wing.id, true, true);
        }
        showObj = tempSprite;
        // Root motion is turned off so animations do not move the displayed model.
        showObj.animator.applyRootMotion = false;
        return tempSprite;
    }

    public void PackSprite(int _posIndex,Vector3 _postion, Vector3 _localEuler,Vector3 _scale)
    {
        // Needs SetPlayer first, since it uses showObj. Moves every child to the sprite layer,
        // then places the model under ModelRoot at the given index.
        var alls = HKFindTools.GetAllChildren(showObj.transform);
        foreach (var item in alls)
        {
            item.gameObject.layer = LayerMask.NameToLayer("HKSpriteLayer");
        }

        showObj.transform.parent = ModelRoot[_posIndex].transform;
        showObj.transform.localPosition = _postion;
        showObj.transform.localEulerAngles = _localEuler;
        showObj.transform.localScale = _scale;
        // The character controller is disabled so it cannot move the placed model.
        showObj.GetComponent<CharacterController>().enabled = false;
    }

    /// <summary>
    /// 清理模型
    /// </summary>
    public void ClearModel()
    {
        //销毁当前的
        if (showObj != null)
        {
            HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().RemoveSpriteL(showObj, true);
        }
    }

    #endregion
}
