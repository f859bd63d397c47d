/*
 * A side tab toggle with four visual states driven by method calls. Init sets the icon sprites
 * from a player state's element, ToLock and ToUnLock show a text label over a faded lock icon,
 * ToSelected makes the tab the active one, and ToNormal shows the full-alpha lock icon. The static
 * current field is shared by all instances, so ToSelected can restore the previously active tab
 * before taking its place.
 */
using UnityEngine;

public class HKUITurnedWindowLeftToggle : MonoBehaviour
{
    public int MyIndex;

    public UISprite Icon;

    public UISprite LockIcon;

    public UILabel LockLabel;

    public UISprite LockCircle;

    public UISprite RedPoint;

    [HideInInspector]
    public HKSpriteDefine.HKPlayerState occ=HKSpriteDefine.HKPlayerState.None;

    [HideInInspector]
    public bool isLock;

    /// <summary>
    /// Shared by every toggle instance; it holds whichever tab last ran ToSelected.
    /// </summary>
    public static HKUITurnedWindowLeftToggle current = null;

    [HideInInspector]
    public UIToggle Toggle;


    void Start()
    {
        // Fetched in Start, so Toggle is null until the object's first frame.
        Toggle = gameObject.GetComponent<UIToggle>();
    }

    /// <summary>
    /// 初始化为某个职业状态
    /// </summary>
    public void Init(HKSpriteDefine.HKPlayerState _state)
    {
        occ = _state;

        var element = HKSpriteDefine.GetElmentByPlayerState(_state);
        Icon.spriteName = HKIconDefine.GetIconNameByElement(element);
        LockIcon.spriteName = HKIconDefine.GetGrayIconNameByElment(element);
        // Both sprite names are set, but LockIcon stays hidden until ToNormal shows it.
        LockIcon.enabled = false;
    }

    /// <summary>
    /// 变为锁定状态
    /// </summary>
    public void ToLock()
    {
        HKDebug.LogMagenta(this.gameObject.name + "到锁定状态", "HKDEBUG");
        isLock = true;
        Icon.enabled = false;
        LockLabel.text = "Locked";
        LockLabel.enabled = true;
        LockIcon.enabled = false;

        // Color is a struct, so it is copied, its alpha set to 0.2, and assigned back.
        Color LockIconColor = LockIcon.color;
        LockIconColor.a = 0.2f;
        LockIcon.color = LockIconColor;
        RedPoint.enabled = false;
    }

    public void ToUnLock()
    {
        HKDebug.LogMagenta(this.gameObject.name + "到解锁但没元素状态", "HKDEBUG");
        // ToUnLock also sets isLock to true, so ToSelected treats it exactly like a locked tab;
        // only the label text differs.
        isLock = true;
        Icon.enabled = false;
        LockLabel.text = "unlocked";
        LockLabel.enabled = true;
        LockIcon.enabled = false;

        Color LockIconColor = LockIcon.color;
        LockIconColor.a = 0.2f;
        LockIcon.color = LockIconColor;
        RedPoint.enabled = false;
    }


    /// <summary>
    /// 由其它状态变为选中状态
    /// </summary>
    public void ToSelected()
    {
        HKDebug.LogBlue(this.gameObject.name + "到选择状态", "HKDEBUG");

        if (current!=null)
        {
            // An unlocked previous tab returns to normal; a locked one only loses its circle and
            // keeps its label.
            if (current.isLock == false)
            {
                current.ToNormal();
            }
            else
            {
                // This clears the lock circle on the previous tab.
                current.LockCircle.enabled = false;
            }
        }

        if (isLock == false)
        {
            Icon.enabled = true;
            LockLabel.enabled = false;
            LockIcon.enabled = false;
            LockCircle.enabled = false;
        }
        else
        {
            // Selecting a locked tab adds only the circle and keeps the label visible.
            LockCircle.enabled = true;

        }
        current = this;
    }

    /// <summary>
    /// 由其它状态变为普通状态
    /// </summary>
    public void ToNormal()
    {
        HKDebug.Log(this.gameObject.name + "到普通状态", "g", "HKDEBUG");
        Icon.enabled = false;
        LockLabel.enabled = false;
        LockIcon.enabled = true;

        // ToNormal clears isLock, so a locked tab that passes through here counts as unlocked
        // afterwards.
        isLock = false;

        Color LockIconColor = LockIcon.color;
        LockIconColor.a = 1f;
        LockIcon.color = LockIconColor;

    }
   
}
