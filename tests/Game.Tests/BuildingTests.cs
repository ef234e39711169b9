/*
 * Drives the hub through the shared Harness the way a player would: every test starts a fresh
 * profile, posts events and fires button events, then checks kingdom gold, building slots and
 * panels, and ends with Harness.AssertClean. Building<T> looks up a building by its exact type,
 * Button turns a text key into its live button, and SlotButton picks a panel's slot button by
 * position. PlayAndReturn plays one training run and brings the profile back into the hub. The
 * game's state is static and shared, so each test must begin with Harness.StartProfile before it
 * reads any building or gold.
 */
using System;
using System.Linq;
using Xunit;
using Xunit.Abstractions;
using UnityEngine;

/// <summary>
/// The hub's building jobs: tutorial choice, building panel and upgrade, building slots, the bank's
/// locker and veto slots, and the selling, lockers and vetoes after a run.
/// </summary>
public class BuildingTests
{
	/// <summary>
	/// Harness.AssertClean writes to this sink, so any faults appear in the failing test's output.
	/// </summary>
	private readonly ITestOutputHelper output;

	public BuildingTests(ITestOutputHelper _output)
	{
		output = _output;
	}

	private static BuildingBase Building<T>()
	{
		// The match is on the exact type, so a subclass does not count. After an upgrade replaces
		// the building, the lookup returns null, and the upgrade test relies on that.
		return KingdomManager.kingdom.Buildings.FirstOrDefault(_b => _b.GetType() == typeof(T));
	}

	/// <summary>
	/// The last live text button showing the text of the key.
	/// </summary>
	private static TextButton Button(string _key)
	{
		// Harness.Button calls Last with a predicate, so this throws if no live button shows the
		// key's text.
		return Harness.Button(TextManager.getTextManager().GetText(_key));
	}

	/// <summary>
	/// A panel's own slot buttons, in slot order.
	/// </summary>
	private static PrepOverlayButton SlotButton(DDGameObject _panel, int _index)
	{
		// Only buttons of exactly PrepOverlayButton type are counted. ElementAt throws if the
		// panel has no more than _index of them.
		return _panel.GetChildren.Where(_c => _c.GetType() == typeof(PrepOverlayButton)).Cast<PrepOverlayButton>().ElementAt(_index);
	}

	/// <summary>
	/// The live-fire training dungeon's button, a hand-made run, its exit, the score screen's exit
	/// button, then the profile's load behind the login panel. Gives the gold carried out.
	/// </summary>
	private static int PlayAndReturn(string _name, Action<PlayerObject> _inRun)
	{
		Harness.Click(KingdomManager.kingdom.Dungeons[0].BuildingButton);
		Assert.True(Harness.RunUntil(Harness.InGameplay, 300));
		Harness.Run(30);
		_inRun(GameManager.player);
		// The player's gold is read before the exit event, so the return value is what the player
		// held on leaving the dungeon.
		int carried = GameManager.player.Gold;
		Harness.Post(new DungeonExitEvent());
		Assert.True(Harness.RunUntil(() => Application.loadedLevelName == Scenes.Scoring, 300));
		Harness.Post(new LeaveScoreScreenEvent());
		Assert.True(Harness.RunUntil(() => Application.loadedLevelName == Scenes.Kingdom, 300));
		Harness.Run(30);
		// Back in the kingdom scene the hub sits behind the login panel again, so the profile is
		// loaded anew and given 60 frames.
		Harness.Post(new LoadProfileEvent(_name), 60);
		return carried;
	}

	[Fact]
	public void TutorialChoiceOnANewProfileQueuesTheTutorialOnce()
	{
		Harness.StartProfile("tutee");
		TutorialChoicePanel choice = Harness.Find<TutorialChoicePanel>();
		Assert.True(choice.Visible);
		// Before the choice no toasts show; picking the tutorial is what starts them.
		Assert.False(KingdomManager.toastManager.ShowingToasts);
		Harness.Click(choice.tutorialButton);
		Assert.Null(Harness.Find<TutorialChoicePanel>());
		Assert.Equal(0, KingdomManager.kingdom.Gold);
		Assert.True(KingdomManager.toastManager.ShowingToasts);
		// A saved kingdom no longer asks.
		Harness.Post(new SaveKingdomEvent("tutee"), 10);
		Harness.Post(new RestartWithProfileEvent("tutee"), 10);
		Harness.Post(new LoadProfileEvent("tutee"), 30);
		Assert.Null(Harness.Find<TutorialChoicePanel>());
		Harness.AssertClean(output);
	}

	[Fact]
	public void BuildingPanelUpgradesForItsCostAndRefusesWithout()
	{
		Harness.StartProfile("upgrader");
		Harness.Post(new BuildingSpawnEvent(typeof(AdventurersGuild_lvl0)));
		// 149 is one below the upgrade price. The click at 149 is refused and the gold is
		// unchanged; after adding 1 the click spends all 150.
		Harness.Post(new SetKingdomGoldEvent(149));
		Harness.Post(new UIShowBuildingPanelEvent(Building<AdventurersGuild_lvl0>()));
		Assert.True(Harness.Find<BuildingBasePanel>().Visible);
		Harness.Click(Button("BuildingPanel_upgrade"), MouseEventType.mouseRelease);
		Assert.NotNull(Building<AdventurersGuild_lvl0>());
		Assert.Equal(149, KingdomManager.kingdom.Gold);
		Harness.Post(new AddKingdomGoldEvent(1));
		Harness.Click(Button("BuildingPanel_upgrade"), MouseEventType.mouseRelease);
		Assert.Null(Building<AdventurersGuild_lvl0>());
		Assert.NotNull(Building<AdventurersGuild_lvl1>());
		Assert.Equal(0, KingdomManager.kingdom.Gold);
		Assert.Null(Harness.Find<BuildingBasePanel>());
		// A current class challenge's trophy sets its quest, class and dungeon.
		Harness.Post(new QuestAddEvent(typeof(EasyFighterQuest)));
		Harness.Post(new UIShowBuildingPanelEvent(Building<AdventurersGuild_lvl1>()));
		// This clicks the first button on the panel whose tooltip ends with the localized
		// click-to-play text.
		Harness.Click(Harness.Find<BuildingBasePanel>().GetChildren.OfType<ButtonBase>().First(_b => _b.ToolTip.EndsWith(TextManager.getTextManager().GetText("ClassChallenge_ClickToPlay"))), MouseEventType.mouseRelease);
		Assert.IsType<EasyFighterQuest>(InfoCarrier.GetInfoCarrier().ActiveQuest);
		Assert.Equal(typeof(ClassFighter), InfoCarrier.GetInfoCarrier().ClassChoice);
		Assert.Equal(typeof(EasyFighterDungeon), InfoCarrier.GetInfoCarrier().Dungeon);
		Harness.AssertClean(output);
	}

	[Fact]
	public void BuildingSlotsAreBoughtFromThePurchasePanel()
	{
		Harness.StartProfile("smith");
		Harness.Post(new BuildingSpawnEvent(typeof(BlackSmith_lvl1)));
		// 99 is one short of the 100 an empty slot costs, so the first slot click must leave the
		// gold as it was.
		Harness.Post(new SetKingdomGoldEvent(99));
		BuildingBase smith = Building<BlackSmith_lvl1>();
		Harness.Post(new UIShowBuildingPanelEvent(smith));
		// The unbought slot offers the smithy's slot types; the first is the sword.
		Harness.Click(Harness.Find<PurchaseSlotPanel>().GetChildren.OfType<PrepOverlayButton>().First());
		Assert.Equal(new[] { typeof(EmptySlot), typeof(EmptySlot), typeof(BlackSmith_Sword) }, smith.Slots.Select(_s => _s.GetType()));
		Assert.Null(Harness.Find<PurchaseSlotPanel>());
		// An empty slot costs 100 to fill.
		Harness.Click(SlotButton(Harness.Find<BuildingBasePanel>(), 0));
		Assert.Null(Harness.Find<PurchaseSlotPanel>());
		Assert.Equal(99, KingdomManager.kingdom.Gold);
		Harness.Post(new AddKingdomGoldEvent(1));
		Harness.Click(SlotButton(Harness.Find<BuildingBasePanel>(), 0));
		Assert.Equal(0, KingdomManager.kingdom.Gold);
		Assert.Equal(new[] { typeof(BuildingSlot), typeof(EmptySlot), typeof(BlackSmith_Sword) }, smith.Slots.Select(_s => _s.GetType()));
		Harness.Click(Harness.Find<PurchaseSlotPanel>().GetChildren.OfType<PrepOverlayButton>().First());
		// The slot list is expected to stay at three entries: the new shield goes at the end and
		// the sword moves to index 1.
		Assert.Equal(new[] { typeof(EmptySlot), typeof(BlackSmith_Sword), typeof(BlackSmith_Shield) }, smith.Slots.Select(_s => _s.GetType()));
		Harness.AssertClean(output);
	}

	[Fact]
	public void BankSellsLockerAndVetoSlotsForTheirPrice()
	{
		Harness.StartProfile("banker");
		Harness.Post(new BuildingSpawnEvent(typeof(Bank_lvl3)));
		Harness.Post(new BuildingSpawnEvent(typeof(AdventurersGuild_lvl3)));
		Harness.Post(new BuildingSpawnEvent(typeof(Bazaar_lvl3)));
		Harness.Post(new SetKingdomGoldCapEvent(20000));
		// 9998 is one below the locker price of 9999. The gold cap is raised first, and the veto
		// test later sets 19999 under that cap.
		Harness.Post(new SetKingdomGoldEvent(9998));
		BuildingBase guild = Building<AdventurersGuild_lvl3>();
		Harness.Post(new UIShowBuildingPanelEvent(Building<Bank_lvl3>()));
		Harness.Click(Button("Bank_BuyLocker_Button"), MouseEventType.mouseRelease);
		// The level 3 guild starts with six slots, and a refused purchase adds none.
		Assert.Equal(6, guild.Slots.Count);
		Assert.Equal(9998, KingdomManager.kingdom.Gold);
		Harness.Post(new AddKingdomGoldEvent(1));
		Harness.Post(new UIShowBuildingPanelEvent(Building<Bank_lvl3>()));
		Harness.Click(Button("Bank_BuyLocker_Button"), MouseEventType.mouseRelease);
		Assert.Equal(7, guild.Slots.Count);
		Assert.IsType<LockerSlot>(guild.Slots[6]);
		Assert.Equal(0, KingdomManager.kingdom.Gold);
		// A successful purchase closes the bank panel, so the panel is shown again before the veto
		// purchase.
		Assert.Null(Harness.Find<BankPanel>());
		Harness.Post(new SetKingdomGoldEvent(19999));
		Harness.Post(new UIShowBuildingPanelEvent(Building<Bank_lvl3>()));
		Harness.Click(Button("Bank_BuyVeto_Button"), MouseEventType.mouseRelease);
		// The veto costs exactly 19999, which takes the gold to zero and the veto list to five
		// entries.
		Assert.Equal(5, KingdomManager.kingdom.VetoItems.Count);
		Assert.Equal(0, KingdomManager.kingdom.Gold);
		Harness.AssertClean(output);
	}

	[Fact]
	public void AfterARunTheLootIsSoldLockeredAndVetoed()
	{
		Harness.StartProfile("seller");
		Harness.Post(new BuildingSpawnEvent(typeof(AdventurersGuild_lvl2)));
		Harness.Post(new BuildingSpawnEvent(typeof(Bazaar_lvl3)));
		// This veto slot is added before the run.
		Harness.Post(new AddVetoSlotEvent());
		int carried = PlayAndReturn("seller", _player =>
		{
			Harness.Post(new InventoryAddItemEvent(_player, new FineSwordItem()));
			Harness.Post(new InventoryAddItemEvent(_player, new TowerShieldItem()));
		});
		// The gold carried out and half of each item's value (15 and 14).
		Assert.Equal(KingdomState.Building, KingdomManager.kingdom.CurrentState);
		// Integer halving gives 15 / 2 = 7 and 14 / 2 = 7.
		Assert.Equal(carried + 7 + 7, KingdomManager.kingdom.Gold);
		// A locker costs half the item's value.
		BuildingBase guild = Building<AdventurersGuild_lvl2>();
		Harness.Post(new UIShowBuildingPanelEvent(guild));
		// A drag from the first loot button, then a drag release on slot 1, puts the sword into
		// the guild's slot.
		Harness.Click(Harness.Find<LootItemsPanel>().GetChildren.OfType<PrepOverlayButton>().First(), MouseEventType.mouseDrag);
		Harness.Click(SlotButton(Harness.Find<BuildingBasePanel>(), 1), MouseEventType.mouseDragRelease);
		Assert.IsType<FineSwordItem>(guild.Slots[1].Item);
		// Lockering the sword takes back its 7, half of its 15 value.
		Assert.Equal(carried + 7, KingdomManager.kingdom.Gold);
		Harness.Post(new UIClosePanelEvent(Harness.Find<BuildingBasePanel>()));
		// The bank's veto slot takes the shield; clearing it asks first.
		Harness.Post(new UIShowBuildingPanelEvent(Building<Bazaar_lvl3>()));
		Harness.Click(Harness.Find<LootItemsPanel>().GetChildren.OfType<PrepOverlayButton>().First(), MouseEventType.mouseDrag);
		// Dropping the shield on veto button 4 records its type. The sword went to the locker and
		// the shield to the veto, so nothing is left in the loot.
		Harness.Click(Harness.Find<BazaarPanel>().VetoButtons[4], MouseEventType.mouseDragRelease);
		Assert.Equal(typeof(TowerShieldItem), KingdomManager.kingdom.VetoItems[4]);
		Assert.Empty(InfoCarrier.GetInfoCarrier().LootData.loot);
		// Clicking a filled veto slot opens a confirmation, and only Yes clears the slot to null.
		Harness.Click(Harness.Find<BazaarPanel>().VetoButtons[4], MouseEventType.mouseRelease);
		Harness.Click(Harness.Find<ConfirmationPanel>().YesButton, MouseEventType.mouseRelease);
		Assert.Null(KingdomManager.kingdom.VetoItems[4]);
		Harness.AssertClean(output);
	}

	[Fact]
	public void ALockerItemLostInARunIsReclaimedForAFee()
	{
		Harness.StartProfile("reclaimer");
		Harness.Post(new BuildingSpawnEvent(typeof(AdventurersGuild_lvl2)));
		Harness.Post(new SetKingdomGoldEvent(100));
		// The shield is put into guild slot 2. The prep event takes that slot into the run and
		// charges its cost of 20, which turns 100 into 80.
		Harness.Post(new LockerAddEvent(typeof(TowerShieldItem), 2));
		BuildingBase guild = Building<AdventurersGuild_lvl2>();
		Harness.Post(new AddPrepEvent(guild.Slots[2], guild));
		// During the run the first inventory item marked FromLocker is removed, so the locker item
		// is lost.
		int carried = PlayAndReturn("reclaimer", _player => Harness.Post(new InventoryRemoveItemEvent(_player, _player.Inventory.GetAllItems().First(_i => _i.FromLocker))));
		// The locker (cost 20) was paid for the run; its item is now only bought back.
		guild = Building<AdventurersGuild_lvl2>();
		Assert.IsType<LockerSlot_reclaim>(guild.Slots[2]);
		Assert.Equal(80 + carried, KingdomManager.kingdom.Gold);
		Harness.Post(new UIShowBuildingPanelEvent(guild));
		Harness.Click(SlotButton(Harness.Find<BuildingBasePanel>(), 2));
		Harness.Click(Harness.Find<ConfirmationPanel>().YesButton, MouseEventType.mouseRelease);
		Assert.IsType<LockerSlot>(guild.Slots[2]);
		Assert.IsType<TowerShieldItem>(guild.Slots[2].Item);
		// Buying the shield back costs 50, which turns 80 into 30, and the slot becomes a plain
		// LockerSlot again.
		Assert.Equal(30 + carried, KingdomManager.kingdom.Gold);
		Harness.AssertClean(output);
	}
}
