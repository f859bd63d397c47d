/*
 * Segmented health bar for targets whose damage_type is 1, with one sprite block per hit point and
 * at most 20. Blocks are taken from PoolList or created from XuePre under XueRoot, and removed
 * blocks are hidden and moved under PoolRoot for reuse. Twice a second RefreshXuetiao compares the
 * target's hp with the block count and removes or adds blocks to match.
 */
using System.Collections.Generic;
using UnityEngine;

public class HKUIXueTiaoByTimes : MonoBehaviour
{
    public Transform PoolRoot;
    public UISprite XuePre;
    public UISprite Background;
    public UIGrid XueRoot;

    private float length;
    private HKSpriteL Target;

    private float lastUpdateTime;

    private List<UISprite> PoolList = new List<UISprite>();
    private List<UISprite> XueKuai = new List<UISprite>();

    public void Init(HKSpriteL _spriteL)
    {
        if (_spriteL.Data.damage_type!=1)
        {
            return;
        }

        if (_spriteL.Data.hp_max>20)
        {
            HKDebug.Error("怪物" + _spriteL.Data.modelId + "的血条类型按次数计算，但血值却填写了:" + _spriteL.Data.hp_max, "HKDEBUG");
            return;
        }

        Target = _spriteL;
        // Block width is the background width split by max hp; for example 200 over 5 gives 40,
        // which also becomes the grid cell width.
        length = Background.localSize.x / _spriteL.Data.hp_max;

        XueRoot.cellWidth = length;

        // Leftover blocks under XueRoot are sent back to the pool so a repeated Init starts from
        // an empty bar.
        GC();

        AddHp(_spriteL.Data.hp_max);

        XueRoot.repositionNow = true;
    }

    public void DevHp(int _times=1)
    {
        // Removes blocks from the end of XueKuai, the most recently added first, until _times runs
        // out or no blocks are left.
        for (int i = XueKuai.Count; i >0; i--)
        {
            if (_times<=0)
            {
                break;
            }
                GC(XueKuai[i - 1]);
                _times--;
        }
    }

    public void AddHp(int _times=1)
    {
        int _t = _times;

        UISprite SpriteUI = null;
        for (int i = 0; i < PoolList.Count; i++)
        {
            if (_t <= 0)
            {
                break;
            }
            SpriteUI = PoolList[i];
            SpriteUI.gameObject.SetActive(true);
            // The width is truncated to whole pixels, so 200 over 6 gives 33.
            SpriteUI.width = (int)length;

            SpriteUI.transform.parent = XueRoot.transform;

            XueKuai.Add(SpriteUI);
            PoolList.Remove(SpriteUI);
            // After Remove the next pooled sprite shifts into index i, so i is stepped back to
            // read it.
            i--;
            _t--;
        }

        if (_t > 0)
        {
            // Any remaining count is filled with new copies of XuePre.
            for (; _t > 0; _t--)
            {
                SpriteUI = NGUITools.AddChild(XueRoot.gameObject, XuePre.gameObject).GetComponent<UISprite>();
                SpriteUI.gameObject.SetActive(true);
                SpriteUI.width = (int)length;
                SpriteUI.transform.parent = XueRoot.transform;
                XueKuai.Add(SpriteUI);
            }
        }

        XueRoot.repositionNow = true;
    }

    public void GC(UISprite _target)
    {
        // The sprite goes into the pool even when it was not an active block.
        if (XueKuai.Contains(_target))
	    {
            XueKuai.Remove(_target);
	    }
        PoolList.Add(_target);

        _target.gameObject.SetActive(false);
        _target.transform.parent = PoolRoot;
    }

    public void GC()
    {
        // Each returned transform that carries a UISprite goes back to the pool.
        List<Transform> child=HKFindTools.GetAllChildren(XueRoot.transform);

        UISprite SpriteUI = null;
        foreach (var item in child)
        {
            SpriteUI= item.GetComponent<UISprite>();
            if (SpriteUI!=null)
            {
                GC(SpriteUI);
            }
        }
    }

    public void Update()
    {
        // Time.time limits refreshes to one every half second.
        if (Time.time - lastUpdateTime < 0.5f)
        {
            return;
        }
        lastUpdateTime = Time.time;

        RefreshXuetiao();
    }

    public void RefreshXuetiao()
    {
        // Target stays null when Init rejected the sprite, so such bars never refresh.
        if (Target==null)
        {
            return;
        }
        if (Target.Data.hp != XueKuai.Count)
        {
            // For example 5 blocks at hp 3 removes 2; a negative hp asks for more than exist, and
            // DevHp stops when none remain.
            if (XueKuai.Count > Target.Data.hp)
            {
                DevHp(XueKuai.Count - Target.Data.hp);
            }
            else
            {
                AddHp(Target.Data.hp - XueKuai.Count);
            }
        }
    }
}
