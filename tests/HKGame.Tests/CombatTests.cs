/*
 * Drives the combat code through scripted server messages and simulated clicks, then checks HP
 * bars, the damage meter, sprite states and window labels. The constructor rebuilds the sprite
 * property and state-disable tables and makes 1001 the hero: Ann, 1000 of 1000 HP, placed in the
 * map at the origin. Every test therefore starts from the same hero. Helpers send monster, player
 * and hit messages with server.Send and then wait with FramesUntil until the client has reacted.
 * Bar reads a HUD slider by the sprite's display name.
 */
using UnityEngine;
using Xunit;

/// <summary>HP bars and the damage meter, combat entities and their rules, titles and the arena ranking.</summary>
public class CombatTests : ConnectedTest
{
	const string Meter = "UIRoot/CommonUI/HKDamDebugWindow/Windows1/";
	const string Ranking = "UIRoot/CommonUI/HKRankingListWindow/";

	public CombatTests()
	{
		// Clearing comes before InitProperty so that each test instance fills the property table
		// from empty.
		HKSpritePropertyDefine.PropertyType.Clear();
		HKSpritePropertyDefine.InitProperty(null);
		HKSpriteStateDisableActionDefine.init(null);
		// The hero id 1001 is the one the Hurt calls use when the hero is the attacker or the
		// target.
		HKSpriteManager.heroId = 1001;
		HKHeroL hero = HKSpriteManager.GetInstance().Hero;
		hero.Data.m_name_i18n = "Ann";
		// A maximum of 1000 keeps the bar fractions simple: a 120 hit leaves 880/1000 = 0.88.
		hero.Data.hp = hero.Data.hp_max = 1000;
		HKSpriteManager.GetInstance().HeroEnterMap(Vector3.zero);
	}

	/// <summary>
	/// Gives the slider value, from 0 to 1, of the HUD entry named after a sprite's display name,
	/// such as Goblin or Ann.
	/// </summary>
	static float Bar(string name) => EngineHost.FindByPath("UIRoot/HUD/" + name).GetComponent<UISlider>().value;
	/// <summary>
	/// Local ids are strings: monsters get "1", "2" and so on in order of arrival, and players get
	/// their server id as text.
	/// </summary>
	static HKSpriteL Sprite(string id) => HKSpriteManager.GetInstance().FindSpriteByLocalId(id);

	// -102601: one monster of that model at (x, 0, 4); the n-th monster gets local id n.
	void MonsterEntersView(int model, float x)
	{
		// Counting the monsters first lets the wait below tell the new arrival from monsters
		// already in view.
		int before = HKSpriteManager.GetInstance().monsters.Count;
		// The short 1 is the entry count, and x, 0 and 4 give the position. The rest of the entry
		// follows the model id.
		server.Send(-102601, (short)1, model, x, 0f, 4f, 180f);
		Assert.True(FramesUntil(() => HKSpriteManager.GetInstance().monsters.Count > before));
	}

	// -100901: target, attacker, spell, damage, critical.
	void Hurt(int target, int attacker, int spell, int damage) => server.Send(-100901, target, attacker, spell, damage, false);

	// -100101: a player of that kind (1 robot, 2 ghost) near the hero.
	void PlayerEntersView(int id, string name, byte kind, int hp)
	{
		// The hp is sent twice, as current and then maximum: after a 200 hit the 800-HP robot's
		// bar reads 600/800 = 0.75.
		server.Send(-100101, (short)1, id, name, (byte)1, kind, (short)10, hp, hp, 3f, 1f, 0f, 1f);
		Assert.True(FramesUntil(() => Sprite(id + "") != null));
	}

	/// <summary>
	/// The goblin (9001, local id 1) and a Training Dummy (9002, added through the debug window,
	/// local id 2) both take hits, and the meter started with Begin reports only the 250 dealt to
	/// the dummy.
	/// </summary>
	[Fact]
	public void HitsFromTheServerMoveTheHpBarsAndTheDamageMeterCountsTheDummy()
	{
		MonsterEntersView(9001, 3f);
		Assert.True(FramesUntil(() => Bar("Goblin") == 1f));
		HKUIManager.GetInstance().OpenWindow(HKUIDefine.WindowType.DamDebugWindow, false);
		EngineHost.Type("UIRoot/CommonUI/HKDamDebugWindow/Windows0/MonsterInput", "9002");
		Assert.True(EngineHost.Click("UIRoot/CommonUI/HKDamDebugWindow/Windows0/AddBtn"));
		Assert.True(EngineHost.Click(Meter + "Begin"));

		// Target 1 is the goblin and target 2 the dummy. The third call has the goblin (attacker
		// 1) hit the hero with spell 0.
		Hurt(1, 1001, 1012, 400);
		Hurt(2, 1001, 1012, 250);
		Hurt(1001, 1, 0, 120);

		// Each bar reads hp over max: dummy 750/1000 = 0.75, goblin 600/1000 = 0.6, hero 880/1000
		// = 0.88.
		Assert.True(FramesUntil(() => Bar("Training Dummy") == 0.75f));
		Assert.Equal(0.6f, Bar("Goblin"), 3);
		Assert.Equal(0.88f, Bar("Ann"), 3);
		Assert.Equal("250", Label(Meter + "TotalDamunit/Value"));
		Assert.Equal("Slash I", Label(Meter + "SkillsDamRoot/SkillDampre(Clone)/Key"));
		Assert.Equal("250 (100.00 %)", Label(Meter + "SkillsDamRoot/SkillDampre(Clone)/Value"));
	}

	[Fact]
	public void AnHpBarHiddenUnderAModelWindowComesBackWhenTheWindowCloses()
	{
		MonsterEntersView(9001, 3f);
		GameObject back = EngineHost.FindByPath("UIRoot/HUD/Goblin/Foregback");
		// Foregback is the backing of the goblin's HUD bar. Fifteen frames give it time to be
		// shown before the first check.
		EngineHost.Frames(15);
		Assert.True(back.activeSelf);

		// Opening the ranking window hides the bar within two frames, and closing it shows the bar
		// again.
		HKUIManager.GetInstance().OpenWindow(HKUIDefine.WindowType.RankingListWindow, false);
		EngineHost.Frames(2);
		Assert.False(back.activeSelf);
		HKUIManager.GetInstance().CloseWindow(HKUIDefine.WindowType.RankingListWindow);
		EngineHost.Frames(2);
		Assert.True(back.activeSelf);
	}

	[Fact]
	public void ATouchOnAMonsterAttacksItAndAKillingHitLeavesItDead()
	{
		MonsterEntersView(9001, 3f);
		Assert.True(EngineHost.Click("Goblin"));
		// The click sends request 100901 whose fields are the big-endian int 1, the goblin's local
		// id.
		Assert.Equal(new byte[] { 0, 0, 0, 1 }, Request(100901));
		Assert.True(HKUIManager.GetInstance().IsOpen(HKUIDefine.WindowType.FightButton));

		// 1200 exceeds the goblin's 1000 HP. A further 10 after death must leave hp at 0, keep the
		// dead action and leave the bar empty.
		Hurt(1, 1001, 1012, 1200);
		Assert.True(FramesUntil(() => Sprite("1").IsDead()));
		Hurt(1, 1001, 1012, 10);
		EngineHost.Frames(5);
		Assert.Equal(0, Sprite("1").Data.hp);
		Assert.Equal("STATE_DEAD.dead", Sprite("1").ActionPlayAction.currentAction);
		Assert.Equal(0f, Bar("Goblin"));
	}

	[Fact]
	public void ABarThatCountsHitsLosesOneBlockPerHit()
	{
		// Model 9003 shows its HP as five block children under XueRoot instead of a fill, and each
		// 1-point hit removes one block: 5, then 4, then 3.
		MonsterEntersView(9003, 3f);
		GameObject blocks = EngineHost.FindByPath("UIRoot/HUD/Crystal Totem/XueRoot");
		Assert.Equal(5, blocks.transform.childCount);

		Hurt(1, 1001, 1012, 1);
		Hurt(1, 1001, 1012, 1);
		Assert.True(FramesUntil(() => blocks.transform.childCount == 3));
	}

	[Fact]
	public void ARobotTakesHitsAndTurnsOnItsAttackerWhileAGhostTakesNoHarm()
	{
		// Kind 1 yields an HKSpritePVpRobotL and kind 2 an HKGhostL, as the type checks below
		// confirm.
		PlayerEntersView(2001, "Robot Rex", 1, 800);
		PlayerEntersView(2002, "Shade", 2, 600);
		var robot = Assert.IsType<HKSpritePVpRobotL>(Sprite("2001"));
		var ghost = Assert.IsType<HKGhostL>(Sprite("2002"));
		Assert.Equal(1f, robot.Data.spell_link_odds);
		Assert.Equal(HKSpriteDefine.HKPlayerState.Fire, ghost.currentPlayerState);

		Hurt(2001, 1001, 1012, 200);
		Hurt(2002, 1001, 1012, 200);

		// Only the robot loses 200 (800 to 600). Two more frames give the ghost time to change,
		// yet its hp and bar stay full.
		Assert.True(FramesUntil(() => robot.Data.hp == 600));
		EngineHost.Frames(2);
		Assert.Equal(600, ghost.Data.hp);
		Assert.Equal(1f, Bar("Shade"));
		Assert.Equal(0.75f, Bar("Robot Rex"), 3);
		// The robot stands at (1, 0, 1), the hero at the origin: it now faces (-0.71, 0, -0.71).
		Assert.Same(HKSpriteManager.GetInstance().Hero, robot.Behavior.Hatred.GetTarget());
		Assert.True(robot.HKTransform.forward.x < -0.7f && robot.HKTransform.forward.z < -0.7f);
	}

	[Fact]
	public void AGhostToldToPlaySpellsBindsItsComboAndRushesOnlyItsNormalAttacks()
	{
		PlayerEntersView(2002, "Shade", 2, 600);
		var ghost = (HKGhostL)Sprite("2002");
		// -100902: sprite, spell. The ghost stands at (1, 0, 1) facing +z, the hero (its enemy) at the origin.
		server.Send(-100902, 2002, 5044);
		Assert.True(FramesUntil(() => ghost.ActionPlayAction.currentAction == "STATE_SPELL.aura"));
		server.Send(-100902, 2002, 1202);
		Assert.True(FramesUntil(() => ghost.ActionPlayAction.currentAction == "STATE_SPELL.spell_01"));
		Assert.Equal(Vector3.forward, ghost.HKTransform.forward);    // the aura found no target, 1202 skipped the rush

		// The normal attacks go out as 1012, 1014, 1013, and the combo list ends up ordered 1014,
		// 1013, 1012. The last one rushes the ghost toward the hero, so it ends up facing the
		// origin.
		foreach (int slash in new[] { 1012, 1014, 1013 }) server.Send(-100902, 2002, slash);
		Assert.True(FramesUntil(() => ghost.ActionPlayAction.currentAction == "STATE_ATTACK.attack_02"));
		Assert.True(ghost.HKTransform.forward.x < -0.7f && ghost.HKTransform.forward.z < -0.7f);
		var combo = ghost.spellShortKeys[HKSpellDefine.SpellShortKey.NormalAttack];
		Assert.Equal(new[] { 1014, 1013, 1012 }, combo.ConvertAll(s => s.Data.id));
	}

	[Fact]
	public void AHitOnTheSealStoneWarnsThePlayerAndTellsTheServer()
	{
		// Model 10000 is the seal stone: a hit of 100 raises the warning tip, and Request(101306)
		// then takes the request the client sends.
		MonsterEntersView(10000, 3f);
		Hurt(1, 1001, 1012, 100);
		Assert.True(FramesUntil(() => Label("UIRoot/CommonUI/MsgTips") == "Seal stones is getting attack, please protect your seal stones."));
		Request(101306);
	}

	[Fact]
	public void WalkingUpToAFallenTeammateWithRevivesLeftLightsHisIcon()
	{
		// Messages -101341 (2003, 1) and -100403 (2003) frame Bran's entry. With the hero standing
		// near him, his HUD icon grows to 1.5 and gains a click handler.
		server.Send(-101341, 2003, 1);
		PlayerEntersView(2003, "Bran", 0, 900);
		server.Send(-100403, 2003);
		HKSpriteL bran = Sprite("2003");
		Assert.True(FramesUntil(() => bran.ui.HubIcon.scale == 1.5f));
		Assert.NotNull(bran.ui.HubIcon.onClick);

		// Moving the hero to (10, 0, 10) puts Bran out of reach, so the icon returns to 1 and
		// loses its handler.
		HKSpriteManager.GetInstance().Hero.HKTransform.position = new Vector3(10, 0, 10);
		Assert.True(FramesUntil(() => bran.ui.HubIcon.scale == 1f));
		Assert.Null(bran.ui.HubIcon.onClick);
	}

	[Fact]
	public void TheArenaRankingFromTheServerFillsTheRankingWindow()
	{
		HKUIManager.GetInstance().OpenWindow(HKUIDefine.WindowType.RankingListWindow, false);
		Request(101310);
		// The short 2 is the row count, with nine fields per row. Kael's row has 1 then 2 and gets
		// the up icon; Mira's has 2 then 1 and gets the down icon. Her score field, 2310, fills
		// the score label.
		server.Send(-101310, (short)2, 1, 2, "Kael", 32, 1, 2450, 40, 3, 7, 2, 1, "Mira", 30, 2, 2310, 35, 5, 10);

		Assert.True(FramesUntil(() => Label(Ranking + "grid/itemPre(Clone)/m_playerName") == "Kael"));
		var rows = EngineHost.FindByPath(Ranking + "grid").GetComponentsInChildren<HKJingJiChangRankingItem>();
		Assert.Equal(2, rows.Length);
		Assert.Equal("Icon_PowerUp", rows[0].m_sortState.spriteName);
		Assert.Equal("Icon_PowerDown", rows[1].m_sortState.spriteName);
		Assert.Equal("2310", rows[1].m_scoreLabel.text);
	}

	[Fact]
	public void SettingATitleAsksTheServerAndItsAnswerTurnsTheButtonToDisable()
	{
		// After the short 2 come two titles: 3001 with true and -1, and 3002 with false and 37.
		// Title 3001 is then listed as Arena Champion.
		server.Send(-103501, 0, 0, (short)2, 3001, true, -1, 0, 3002, false, 37, 0);
		Assert.True(FramesUntil(() => HKTitleManager.GetInstance().data.units.Count == 2));
		HKUIManager.GetInstance().OpenWindow(HKUIDefine.WindowType.RankingListWindow, false);
		Assert.True(EngineHost.Click(Ranking + "titleBtn"));
		EngineHost.Frames(2);
		Assert.Equal("Arena Champion", Label(Ranking + "titleItem/m_titleNameLabel"));
		Assert.Equal("enable attribute", Label(Ranking + "titleItem/m_setAttributeButton"));

		Assert.True(EngineHost.Click(Ranking + "titleItem/m_setAttributeButton"));
		// The set request is a byte 1 followed by the big-endian int 3001, which is 0x0bb9.
		Assert.Equal(new byte[] { 1, 0, 0, 0x0b, 0xb9 }, Request(103501));
		// The reply names 3001 with an empty list (short 0), and the button text then switches to
		// Disable attribute.
		server.Send(-103501, 3001, 0, (short)0);
		Assert.True(FramesUntil(() => Label(Ranking + "titleItem/m_setAttributeButton") == "Disable attribute"));
	}

	[Fact]
	public void WithNoTitleTheTitleButtonIsTurnedAwayWithAMessage()
	{
		// No title message is sent in this test, so titleBtn only shows the tip and titleItem
		// stays hidden.
		HKUIManager.GetInstance().OpenWindow(HKUIDefine.WindowType.RankingListWindow, false);
		Assert.True(EngineHost.Click(Ranking + "titleBtn"));
		Assert.Equal("You have no title yet.", Label("UIRoot/CommonUI/MsgTips"));
		Assert.False(EngineHost.FindByPath(Ranking + "titleItem").activeSelf);
	}
}
