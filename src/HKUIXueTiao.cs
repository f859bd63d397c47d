/*
 * Health bar that follows an HKSpriteL: each frame the slider value is set to hp over hp_max, and
 * a trailing back bar moves toward it at most once per TimeSpace milliseconds. The trail either
 * shrinks BloodBack's pixel width by one per step or lowers a second slider on BloodBack by steps.
 * Init must be called with a target before values appear. The widgets start hidden, appear after
 * ten frames, and are hidden again whenever the UI manager's SpriteUIBan is set.
 */
using UnityEngine;
using System;

public class HKUIXueTiao : MonoBehaviour
{
    public HKSpriteL data;
    /// <summary>
    /// Milliseconds that must pass between two trailing steps.
    /// </summary>
    public float TimeSpace;

    public UISprite BloodBack;
    private UISlider BloodBackSlider;
    public UISprite Blood;
    public UISprite MercenSprite;

    [HideInInspector]
    private UISlider slider;
    private bool isSet = false;
    private DateTime lastTime = DateTime.Now;
    private bool isSliderChange = true;

    /// <summary>
    /// Amount the back slider drops per step; 0.005 takes 200 steps to go from full to empty.
    /// </summary>
    public float steps = 0.005f;

    void Start()
    {
        SetSlider();
    }

    private void SetSlider()
    {
        // Runs only once; later calls return at once because slider is already set.
        if (slider != null)
        {
            return;
        }
        slider = GetComponent<UISlider>();
        slider.backgroundWidget.enabled = false;
        slider.foregroundWidget.enabled = false;
        // A child named "Foregback" must exist; it is hidden with the slider widgets until Update
        // shows them.
        slider.transform.FindChild("Foregback").gameObject.SetActive(false);
    }

    public void Init(HKSpriteL target, bool _isSliderChange = true)
    {
        data = target;
        isSet = true;
        if (slider == null)
        {
            SetSlider();
        }
        // The back bar starts at the full foreground width, that is, full health.
        BloodBack.width = slider.foregroundWidget.width;
        if (_isSliderChange == false)
        {
            if (BloodBackSlider == null)
            {
                BloodBackSlider = BloodBack.GetComponent<UISlider>();
            }
            // In slider mode the back slider starts full.
            BloodBackSlider.value = 1;

        }
        isSliderChange = _isSliderChange;

        if (MercenSprite!=null)
        {
            // The mercenary marker is shown only for a friendly HKMercenL.
            if (target is HKMercenL && target.power == HKSpriteDefine.HKSpritePower.Friendly)
            {
                this.MercenSprite.gameObject.SetActive(true);
            }
            else
            {
                this.MercenSprite.gameObject.SetActive(false);
            }
        }
        
        // Friendly targets use the green line for both sprites; others use the background and
        // blood sprites.
        if (target.power == HKSpriteDefine.HKSpritePower.Friendly)
        {
            BloodBack.spriteName = "UI_line_Green";
            if (Blood != null)
            {
                Blood.spriteName = "UI_line_Green";
            }
        }
        else
        {
            BloodBack.spriteName = "UI_HPline_BG";
            if (Blood != null)
            {
                Blood.spriteName = "UI_HPline_Blood";
            }
        }

    }

    public void ChangeColor(Color _color)
    {
        // Only exact red or exact green change the sprites; any other color is ignored.
        if (_color == Color.red )
        {
            BloodBack.spriteName = "UI_HPline_BG";
            if (Blood != null)
            {
                Blood.spriteName = "UI_HPline_Blood";
            }
        }
        if (_color == Color.green)
        {
            BloodBack.spriteName = "UI_line_Green";
            if (Blood != null)
            {
                Blood.spriteName = "UI_line_Green";
            }
        }
    }

    int i = 0;
    public void Update()
    {
        if (HKUIManager.GetInstance().SpriteUIBan)
        {
            slider.backgroundWidget.enabled = false;
            slider.foregroundWidget.enabled = false;
            slider.transform.FindChild("Foregback").gameObject.SetActive(false);
            // Clamping the counter to 10 means the first frame after a ban lifts hits the i == 10
            // case and shows the widgets again.
            i = Math.Min(i, 10);
            return;
        }
        // The bar stays hidden for the first ten frames, then is shown, and shown again after a
        // ban lifts; i stops counting at 11.
        if (i <= 10)
        {
            if (i == 10)
            {
                slider.backgroundWidget.enabled = true;
                slider.foregroundWidget.enabled = true;
                slider.transform.FindChild("Foregback").gameObject.SetActive(true);
            }
            i++;
        }
        if (isSet == true && data != null && data.HKTransform != null)
        {
            float value;
            // Zero or negative hp gives an empty bar; otherwise for example hp 30 of hp_max 120
            // gives 0.25.
            if (data.Data.hp <= 0)
            {
                value = 0;
            }
            else
            {
                value = (float)data.Data.hp / (float)data.Data.hp_max;
            }

           slider.value = value;
        }

        TimeSpan elapsed = DateTime.Now - lastTime;

        // The elapsed time in milliseconds is compared with TimeSpace; lastTime is reset only
        // after a step, so the next step waits a full interval.
        if (elapsed.Seconds * 1000 + elapsed.Milliseconds > TimeSpace)
        {
            if (isSliderChange)
            {
                //如果背景长度大于当前长度
                if ((float)BloodBack.width > slider.foregroundWidget.width * slider.value)
                {

                    BloodBack.width--;
                }
                else
                {
                    BloodBack.width=(int)(slider.foregroundWidget.width * slider.value);

                }
            }
            else
            {
                if (BloodBackSlider == null)
                {
                    BloodBackSlider = BloodBack.GetComponent<UISlider>();
                }
                // The back slider falls by steps each interval and jumps up at once when health
                // rises above it.
                if (BloodBackSlider.value > slider.value)
                {
                    BloodBackSlider.value -= steps;
                }
                else
                {
                    BloodBackSlider.value = slider.value;
                }
            }
          
            lastTime = DateTime.Now;
        }
    }
}
