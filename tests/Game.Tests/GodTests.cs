using System;
using System.Collections.Generic;
using System.Reflection;
using Xunit;
using Xunit.Abstractions;
using UnityEngine;

/// <summary>
/// Dungeon job: gods at their altars (worship, boons for piety, converting, desecrating, likes and
/// dislikes).
/// </summary>
public class GodTests
{
	private readonly ITestOutputHelper output;

	public GodTests(ITestOutputHelper _output)
	{
		output = _output;
	}

	/// <summary>
	/// Spawns an altar as the level builders do, on the revealed free cell nearest the player, and
	/// steps onto it; returns its panel.
	/// </summary>
	private static AltarInfoPanel VisitAltar(GodBase _god)
	{
		GridPos cell = Harness.FreeCellNearPlayer();
		Harness.Post(new AltarSpawnEvent(Harness.Grid, cell, _god));
		Harness.Click(cell);
		return Harness.Find<AltarInfoPanel>();
	}

	/// <summary>
	/// A mouse release on a button, as ButtonAttach passes it on: only while the button is enabled.
	/// </summary>
	private static void Press(ButtonBase _button)
	{
		if (_button.ButtonEnabled)
		{
			_button.FireEvent(MouseEventType.mouseRelease);
		}
		Harness.Run(3);
	}

	private static ButtonBase MenuButton(GodMenuPanel _menu, string _field, int _index = 0)
	{
		object button = typeof(GodMenuPanel).GetField(_field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(_menu);
		return button is List<ButtonBase> ? ((List<ButtonBase>)button)[_index] : (ButtonBase)button;
	}

	[Fact]
	public void WorshipThenBoonsForPiety()
	{
		Harness.StartRun(typeof(RaceHuman), typeof(ClassFighter), new StartingDungeon02());
		GodGlowingGuardian god = new GodGlowingGuardian();
		AltarInfoPanel altar = VisitAltar(god);
		Press(altar.pickButton);
		GodMenuPanel menu = Harness.Find<GodMenuPanel>();
		Press(MenuButton(menu, "worshipButton"));
		Assert.NotNull(EventManager.GetHandlerByType(typeof(GlowingGuardianHandler)));
		Assert.True(altar.altar.isActive);
		// Worship gives 5 piety a level.
		Assert.Equal(5, Harness.Player.Piety);

		// The protection boon costs 10: offered only once the piety is there.
		ButtonBase protection = MenuButton(menu, "boonButtons", 3);
		Assert.False(protection.ButtonEnabled);

		// She likes converted items: 5 piety.
		FireballGlyph glyph = new FireballGlyph();
		Harness.Post(new InventoryAddItemEvent(Harness.Player, glyph));
		Harness.Convert(glyph);
		Assert.Equal(10, Harness.Player.Piety);

		Harness.Post(new PlayerHealthEvent(Harness.Player, -6));
		Harness.Post(new UIRefreshPanelEvent(menu));
		Press(protection);
		Assert.Equal(0, Harness.Player.Piety);
		Assert.Equal(4 + 3, Harness.Player.Health);
		Assert.True(Harness.Player.Inventory.HasItemType(typeof(PrayerBeadItem)));
		Harness.AssertClean(output);
	}

	[Fact]
	public void DislikesAngerTheGod()
	{
		Harness.StartRun(typeof(RaceHuman), typeof(ClassFighter), new StartingDungeon02());
		GodGlowingGuardian god = new GodGlowingGuardian();
		VisitAltar(god);
		Harness.Post(new WorshipGodEvent(god.HandlerType, god));
		Assert.Equal(5, Harness.Player.Piety);

		// She dislikes potions: 10 piety off. Below zero she punishes by taking the items.
		HealthPotionItem potion = new HealthPotionItem();
		Harness.Post(new InventoryAddItemEvent(Harness.Player, potion));
		Harness.Post(new InventoryAddItemEvent(Harness.Player, new SpiderAmuletItem()));
		Harness.Post(new InventoryTryUseItemEvent(null, potion));
		Assert.Equal(0, Harness.Player.Piety);
		Assert.Empty(Harness.Player.Inventory.GetAllItems());
		Harness.AssertClean(output);
	}

	[Fact]
	public void EachManaBurnAfterACureAngersMysteraAnnur()
	{
		Harness.StartRun(typeof(RaceHuman), typeof(ClassFighter), new StartingDungeon02());
		GodMysteraAnnur god = new GodMysteraAnnur();
		VisitAltar(god);
		Harness.Post(new WorshipGodEvent(god.HandlerType, god));
		Harness.Post(new PlayerPietyEvent(Harness.Player, 20));

		// A burn costs piety; a cure, as a mana potion posts it, makes the next burn cost again.
		int piety = Harness.Player.Piety;
		Harness.Post(new PlayerTryManaBurnEvent(Harness.Player, null));
		Assert.True(Harness.Player.Piety < piety);
		Harness.Post(new PlayerManaBurnCureEvent(Harness.Player));
		piety = Harness.Player.Piety;
		Harness.Post(new PlayerTryManaBurnEvent(Harness.Player, null));
		Assert.True(Harness.Player.Piety < piety);
		Harness.AssertClean(output);
	}

	[Fact]
	public void DesecratingRivalsThenConverting()
	{
		Harness.StartRun(typeof(RaceHuman), typeof(ClassFighter), new StartingDungeon02());
		GodGlowingGuardian god = new GodGlowingGuardian();
		AltarInfoPanel own = VisitAltar(god);
		Harness.Post(new WorshipGodEvent(god.HandlerType, god));

		// Smashing a rival's altar, through its confirmation: his punishment, 30 piety and 3
		// charges of protection; one charge takes a dislike whole.
		int bonusDamage = Harness.Player.BonusDamagePercentage;
		AltarInfoPanel rival = VisitAltar(new GodTaurog());
		Press(rival.destroyButton);
		Press(Harness.Find<ConfirmationPanel>().YesButton);
		Assert.True(rival.altar.isDesecrated);
		Assert.Equal(bonusDamage - 40, Harness.Player.BonusDamagePercentage);
		Assert.Equal(35, Harness.Player.Piety);
		HealthPotionItem potion = new HealthPotionItem();
		Harness.Post(new InventoryAddItemEvent(Harness.Player, potion));
		Harness.Post(new InventoryTryUseItemEvent(null, potion));
		Assert.Equal(35, Harness.Player.Piety);
		Assert.Equal(2, Harness.Player.Effects.GetEffectInstance(typeof(GodProtectionEffect)).EffectCount);

		// Converting to another god takes 50 piety: refused at 35; a second smash gives 20 more.
		GodBinlor binlor = new GodBinlor();
		Press(VisitAltar(binlor).pickButton);
		GodMenuPanel menu = Harness.Find<GodMenuPanel>();
		Assert.False(MenuButton(menu, "worshipButton").ButtonEnabled);
		Harness.Post(new UIClosePanelEvent(menu));
		Press(VisitAltar(new GodTaurog()).destroyButton);
		Press(Harness.Find<ConfirmationPanel>().YesButton);
		Assert.Equal(55, Harness.Player.Piety);
		// At another of his altars the convert button (cost: half the piety, 25 at least) takes it.
		Press(VisitAltar(binlor).pickButton);
		Press(MenuButton(Harness.Find<GodMenuPanel>(), "worshipButton"));
		Assert.Equal(55 - 27, Harness.Player.Piety);
		Assert.NotNull(EventManager.GetHandlerByType(typeof(BinlorHandler)));
		Assert.Null(EventManager.GetHandlerByType(typeof(GlowingGuardianHandler)));
		Assert.False(own.altar.isActive);
		Harness.AssertClean(output);
	}
}
