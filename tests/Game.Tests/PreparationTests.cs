using System;
using System.Linq;
using Xunit;
using Xunit.Abstractions;
using UnityEngine;

public class PreparationTests
{
	private readonly ITestOutputHelper output;

	public PreparationTests(ITestOutputHelper _output)
	{
		output = _output;
	}

	/// <summary>
	/// Clicks a building's overlay button (race, class or preparation) as the mouse would.
	/// </summary>
	private static void Click(Func<PrepOverlayToggleButton, bool> _which)
	{
		Harness.Click(PlayerLoop.FindAll<PrepOverlayToggleButton>().First(_which));
	}

	/// <summary>
	/// The demo hub with a Human Fighter set for the Halfling dungeon, in the preparation step.
	/// </summary>
	private static void ChooseHero()
	{
		DungeonBuildingBase dungeon = KingdomManager.kingdom.Dungeons.First(_d => _d is HalflingDungeon_Building);
		Harness.Post(new RaceChoiceEvent(typeof(RaceHuman), new RaceHuman().Name));
		Harness.Post(new ClassChoiceEvent(typeof(ClassFighter), new ClassFighter().Name));
		Harness.Post(new SetDungeonEvent(dungeon.Dungeon, dungeon.Name, false));
		Harness.Post(new SetStateEvent(KingdomState.Preparation));
	}

	[Fact]
	public void RaceAndClassButtonsSetTheChoice()
	{
		Harness.StartKingdom(true);
		Harness.Post(new SetStateEvent(KingdomState.RaceClassChoice));
		Click(_b => _b.raceClassType == typeof(RaceHuman));
		Click(_b => _b.raceClassType == typeof(ClassFighter));
		InfoCarrier carrier = InfoCarrier.GetInfoCarrier();
		Assert.Equal(typeof(RaceHuman), carrier.RaceChoice);
		Assert.Equal(typeof(ClassFighter), carrier.ClassChoice);
		Assert.Equal(new ClassFighter().Name, Harness.Find<CurrentCharPanel>().classText.Text);
		// Both chosen with auto-advance on: on to the preparations.
		Assert.Equal(KingdomState.Preparation, KingdomManager.kingdom.CurrentState);
		// A race-bound pair (as the Alchemist's button posts it) is cleared by the next plain choice.
		Harness.Post(new ClassChoiceEvent(typeof(ClassVampire), new ClassVampire().Name));
		Harness.Post(new RaceChoiceEvent(typeof(RaceVampire), string.Empty));
		Click(_b => _b.raceClassType == typeof(RaceElf));
		Assert.Equal(typeof(RaceElf), carrier.RaceChoice);
		Assert.Null(carrier.ClassChoice);
		Harness.AssertClean(output);
	}

	[Fact]
	public void PreparationsAreChargedAndTakenIntoTheDungeon()
	{
		Harness.StartKingdom(true);
		// Buildings that offer gods, glyphs and potions, as a saved kingdom replays them.
		Harness.Post(new SetKingdomGoldEvent(1000));
		Harness.Post(new BuildingUpgradeEvent(typeof(Church_lvl1)), 10);
		// The demo charges the upgrade (1000) as any hub does.
		Assert.Equal(0, KingdomManager.kingdom.Gold);
		Harness.Post(new BuildingSpawnEvent(typeof(WizardsTower_Demo)));
		Harness.Post(new BuildingSpawnEvent(typeof(PotionBuilding)));
		Harness.Post(new BuildingSpawnEvent(typeof(Witch_lvl1)));
		Harness.Post(new SetKingdomGoldEvent(100));
		ChooseHero();
		// A locker item (20) and a glyph magnet (25) from the overlays, a god (10) and a potion (8) from the panels.
		Click(_b => _b.slotType == typeof(LockerSlot) && _b.itemType == typeof(FineSwordItem));
		Click(_b => _b.slotType == typeof(GlyphMagnet_Fireball));
		Harness.Post(new UIShowBuildingPanelEvent(KingdomManager.kingdom.Buildings.First(_b => _b is Church_lvl2)));
		Harness.Post(new UIShowBuildingPanelEvent(KingdomManager.kingdom.Buildings.First(_b => _b is Witch_lvl1)));
		Harness.Click(PlayerLoop.FindAll<PrepToggleButton>().First(_b => _b.child is Church_ChooseGod_TikkiTooki), MouseEventType.mouseClick);
		Harness.Click(PlayerLoop.FindAll<PrepToggleButton>().First(_b => _b.child is Witch_Antidote), MouseEventType.mouseClick);
		Assert.Equal(63, KingdomManager.kingdom.PreparationCost);
		Assert.True(Harness.Play());
		Assert.Equal(37, KingdomManager.kingdom.Gold);
		Type[] items = GameManager.player.Inventory.GetAllItems().Select(_i => _i.GetType()).ToArray();
		Assert.Equal(new Type[] { typeof(FineSwordItem), typeof(HealthPotionItem), typeof(ManaPotionItem), typeof(AntidotePotionItem), typeof(FireballGlyph) }, items);
		// The chosen god's altar stands two steps from the start.
		GridLevel grid = GameManager.gridManager.CurrentGrid;
		int x = GameManager.player.GridPosX;
		int y = GameManager.player.GridPosY;
		Assert.Contains(Enumerable.Range(-2, 5).SelectMany(_dx => Enumerable.Range(-2, 5).Where(_dy => grid.InBounds(new GridPos(x + _dx, y + _dy))).SelectMany(_dy => grid.GetPickupList(x + _dx, y + _dy))),
			_p => _p is AltarInteraction && ((AltarInteraction)_p).god is GodTikkiTooki);
		// Her devotion: after a level-up, enemies below the player's level are protected from death.
		Harness.Post(new ExperienceEvent(GameManager.player, null, GameManager.player.ExpNextLevel), 10);
		Assert.Contains(Harness.Cells(grid).Select(_c => grid.GetEnemy(_c.x, _c.y)), _e => _e != null && _e.Level < GameManager.player.Level && _e.Effects.CheckEffect(typeof(DeathProtectionEffect)));
		Harness.AssertClean(output);
	}

	[Fact]
	public void GoPlayWithTooLittleGoldStaysInTheHub()
	{
		Harness.StartKingdom(true);
		ChooseHero();
		Click(_b => _b.slotType == typeof(LockerSlot) && _b.itemType == typeof(FineSwordItem));
		Harness.Post(new SetKingdomGoldEvent(15));
		Harness.Post(new GoPlayEvent(), 30);
		Assert.Equal(Scenes.Kingdom, Application.loadedLevelName);
		Assert.Equal(15, KingdomManager.kingdom.Gold);
		UIShowMessageEvent message = (UIShowMessageEvent)EventManager.GetProcessessedEventsByType(typeof(UIShowMessageEvent)).Last();
		Assert.Equal(string.Format(TextManager.getTextManager().GetText("Kingdom_prepoverload"), 5), message.message);
		// The preparation list's button takes the sword off again.
		BuildingBase guild = KingdomManager.kingdom.Buildings.First(_b => _b is AdventurersGuild_lvl2);
		Harness.Click(Harness.Button(guild.CurrentPrep.ListText), MouseEventType.mouseClick);
		Assert.Null(guild.CurrentPrep);
		Assert.Equal(0, KingdomManager.kingdom.PreparationCost);
		Harness.AssertClean(output);
	}

	[Fact]
	public void MapButtonsAndRandomRunChooseTheDungeon()
	{
		Harness.StartKingdom(true);
		InfoCarrier carrier = InfoCarrier.GetInfoCarrier();
		Harness.Post(new RandomRunEvent());
		Assert.Contains(KingdomManager.kingdom.Dungeons, _d => _d.DungeonType == carrier.Dungeon);
		Assert.NotNull(carrier.RaceChoice);
		Assert.NotNull(carrier.ClassChoice);
		Assert.Equal(KingdomState.Preparation, KingdomManager.kingdom.CurrentState);
		// On the map: a dungeon's info panel and its select button, then a double click on another.
		Harness.Post(new SetStateEvent(KingdomState.Map));
		DungeonBuildingBase halfling = KingdomManager.kingdom.Dungeons.First(_d => _d is HalflingDungeon_Building);
		Harness.Click(halfling.BuildingButton, MouseEventType.mouseClick);
		Harness.Click(KingdomManager.interfaceManager.DungeonInfoPanel.selectButton, MouseEventType.mouseRelease);
		Assert.Equal(typeof(HalflingDungeon), carrier.Dungeon);
		Assert.Equal(halfling.Name, Harness.Find<CurrentCharPanel>().dungeonText.Text);
		DungeonBuildingBase troll = KingdomManager.kingdom.Dungeons.First(_d => _d is BridgeTrollDungeon_Building);
		Harness.Click(troll.BuildingButton, MouseEventType.mouseDoubleClick);
		Assert.Equal(typeof(BridgeTrollDungeon), carrier.Dungeon);
		Assert.Equal(troll.Name, carrier.DungeonName);
		Harness.AssertClean(output);
	}

	[Fact]
	public void MenuSetsVolumeAndFullscreen()
	{
		Harness.StartKingdom(true);
		Harness.Click(Harness.Find<CurrentCharPanel>().menuButton, MouseEventType.mouseClick);
		MenuPanel menu = Harness.Find<MenuPanel>();
		// The demo starts at full volume; each click takes a quarter off, and below nothing it wraps to full.
		Harness.Click(menu.btnVolume, MouseEventType.mouseRelease);
		Assert.Equal(0.75f, AudioListener.volume);
		Assert.Equal(0.75f, InfoCarrier.GetInfoCarrier().VolumeMaster);
		Assert.Equal(string.Format(TextManager.getTextManager().GetText("System_Volume"), 75), menu.btnVolume.Text);
		Harness.Post(new VolumeSetEvent(0.25f));
		Harness.Click(menu.btnVolume, MouseEventType.mouseRelease);
		Assert.Equal(0f, AudioListener.volume);
		Assert.Equal(TextManager.getTextManager().GetText("System_Volume_mute"), menu.btnVolume.Text);
		Harness.Click(menu.btnVolume, MouseEventType.mouseRelease);
		Assert.Equal(1f, InfoCarrier.GetInfoCarrier().VolumeMaster);
		// Fullscreen flips the screen's mode (and closes the menu); again from a new menu, back.
		bool fullScreen = Screen.fullScreen;
		Harness.Click(menu.btnFullscreen, MouseEventType.mouseRelease);
		Assert.Equal(!fullScreen, Screen.fullScreen);
		Harness.Click(Harness.Find<CurrentCharPanel>().menuButton, MouseEventType.mouseClick);
		Harness.Click(Harness.Find<MenuPanel>().btnFullscreen, MouseEventType.mouseRelease);
		Assert.Equal(fullScreen, Screen.fullScreen);
		Harness.AssertClean(output);
	}
}
