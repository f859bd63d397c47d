/// <summary>
/// Runs a hero stage whose clear condition is taking fewer than three combo hits, counted by the
/// hero's perception node. Init needs the hero to exist; if the hero has no such node it returns
/// before changing the hero or the UI. Otherwise it sets the hero's damage type, opens the task
/// window at 0/3 and registers callbacks for counts 1, 2 and 3 that share that window and the
/// static node. The third hit fails the stage by dealing hp_max damage and then calling Dead.
/// </summary>
public class HKHeroInstanceManager {
    public static bool isDebug = true;

    static HKAi_Perception_injuredTimes heroPerception;
    public static void Init() {
        HKHeroL hero = HKSpriteManager.GetInstance().Hero;
        heroPerception = hero.Behavior.GetPerceptionNode<HKAi_Perception_injuredTimes>(HKAiPerceptionNode.PerceptionType.被攻击次数);
        if (heroPerception == null) {
            return;
        }
        hero.Data.damage_type = 1;
        HKGuanQiaTaskWindow window = HKUIManager.GetInstance().OpenWindow<HKGuanQiaTaskWindow>(HKUIDefine.WindowType.GuanQiaTaskWindow);
        window.SetInfo("clear stage requirement", "Combo DMG less than 0/3 time(s)");

        Log("开始初始化");
        heroPerception.AddEvent(1, () => {
            HKAudio.Play("Sound_UI_DialogIn");
            window.SetInfo("clear stage requirement", "Combo DMG less than 1/3 time(s)");
            // After 2.1 seconds the text falls back to 0/3 unless hasInjureding is still set on
            // the node, so the count shows only briefly.
            HKToolsUtil.GetInstance().DelayExecute(2.1f, () => {
                if (!heroPerception.hasInjureding) {
                    window.SetInfo("clear stage requirement", "Combo DMG less than 0/3 time(s)");
                }
            });
        });

        heroPerception.AddEvent(2, () => {
            HKAudio.Play("Sound_UI_DialogIn");
            window.SetInfo("clear stage requirement", "Combo DMG less than 2/3 time(s)");
            HKToolsUtil.GetInstance().DelayExecute(2.1f, () => {
                if (!heroPerception.hasInjureding) {
                    window.SetInfo("clear stage requirement", "Combo DMG less than 0/3 time(s)");
                }
            });
        });

        heroPerception.AddEvent(3, () => {
            HKAudio.Play("Sound_UI_DialogIn");
            window.SetInfo("Challenge Failed", "Combo DMG more than 3 times");
            HKSpriteManager.GetInstance().Hero.Data.HarmHP((int)HKSpriteManager.GetInstance().Hero.Data.hp_max);
            hero.Dead();
        });
    }

    public static void Log(string _str)
    {
        if (isDebug) {
            HKDebug.LogBlue(_str, "英雄关卡");
        }
    }
}
