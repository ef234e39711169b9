/*
 * Drives whole dungeon runs through the harness and checks what the score screen records and where
 * each way out leads. The first two tests start the kingdom with true and end a run either at the
 * exit after the boss falls or by death through the death panel. The other two start from a named
 * profile, leave through a DungeonExitEvent, and then either return to the kingdom and reload the
 * profile or restart the run. Results are read from the shared InfoCarrier, and each scene change
 * is followed by RunUntil, since the next step needs that scene or screen to exist.
 */
using System;
using System.Linq;
using Xunit;
using UnityEngine;

public class ScoringTests
{
	[Fact]
	public void VictoryExitScoresTheRunAndTheDemoHubStartsAfresh()
	{
		Harness.StartKingdom(true);
		// StartRun takes race and class types and the very dungeon object held by the Halfling
		// building, so the run is the one that building offers.
		Harness.StartRun(typeof(RaceHuman), typeof(ClassFighter), KingdomManager.kingdom.Dungeons.First(_d => _d is HalflingDungeon_Building).Dungeon);
		// A known gold sum before the exit gives the loot check below a fixed base to compare
		// against the allowance.
		GameManager.player.Gold = 60;
		Harness.BeatTheBoss();
		// Waiting on the exit, where the run starts, opens its panel.
		Harness.Post(new MoveEvent(GameManager.player.GridPosX, GameManager.player.GridPosY));
		// Releasing the panel's pick button confirms the exit; RunUntil, given no frame limit
		// here, then waits for a ScoreScreenManager to appear.
		Harness.Find<DungeonExitPanel>().pickButton.FireEvent(MouseEventType.mouseRelease);
		Assert.True(Harness.RunUntil(() => Harness.Find<ScoreScreenManager>() != null));
		InfoCarrier carrier = InfoCarrier.GetInfoCarrier();
		Assert.True(carrier.ScoreData.victory && carrier.ScoreData.survival);
		Assert.True(carrier.DungeonRunData.Victory && carrier.DungeonRunData.Escape);
		Assert.Equal(typeof(HalflingDungeon), carrier.DungeonRunData.DungeonType.Type);
		Assert.Equal(typeof(ClassFighter), carrier.DungeonRunData.Class.Type);
		// The boss went from full health to none: a record for the next runs' encouragements.
		Assert.Equal(100, carrier.EncouragementValues["bossDamagePercent"]);
		// The gold kept past the shop allowance, with the victory's bonuses on top.
		Assert.True(carrier.LootData.gold > 60 - carrier.GoldAllowance);
		Harness.Post(new LeaveScoreScreenEvent());
		// The demo keeps nothing: its fixed kingdom comes back as it began.
		Assert.True(Harness.RunUntil(() => Application.loadedLevelName == Scenes.Kingdom && KingdomManager.kingdom.Gold == 100, 120));
		// Back home the kingdom is in Building state and the Halfling building lists no runs, so
		// the won run left no trace.
		Assert.Equal(KingdomState.Building, KingdomManager.kingdom.CurrentState);
		Assert.Empty(KingdomManager.kingdom.Dungeons.First(_d => _d is HalflingDungeon_Building).DungeonRuns);
		Assert.Empty(Harness.Faults());
	}

	[Fact]
	public void DeathScoresNothingAndTheRestartReplaysTheRun()
	{
		Harness.StartKingdom(true);
		Harness.StartRun(typeof(RaceElf), typeof(ClassWizard), KingdomManager.kingdom.Dungeons.First(_d => _d is BridgeTrollDungeon_Building).Dungeon);
		GameManager.player.Gold = 60;
		// Damage of 1000 is meant to kill the player at once, which the death panel found next
		// bears out.
		Harness.Post(new PlayerNonCombatDamageEvent(GameManager.player, 1000, false), 10);
		Harness.Find<DeathPanel>().pickButton.FireEvent(MouseEventType.mouseRelease);
		Assert.True(Harness.RunUntil(() => Harness.Find<ScoreScreenManager>() != null));
		InfoCarrier carrier = InfoCarrier.GetInfoCarrier();
		Assert.False(carrier.ScoreData.survival);
		Assert.False(carrier.DungeonRunData.Escape);
		Assert.Empty(carrier.ScoreData.accolades);
		// Death keeps none of the 60 gold set above, and no items either.
		Assert.Equal(0, carrier.LootData.gold);
		Assert.Empty(carrier.LootData.loot);
		// A restart from the score screen goes straight back into gameplay with the same dungeon,
		// race and class and a living player.
		Harness.Post(new RestartRunEvent(true, false));
		Assert.True(Harness.RunUntil(Harness.InGameplay, 300));
		Assert.Equal(typeof(BridgeTrollDungeon), GameManager.dungeon.GetType());
		Assert.IsType<RaceElf>(GameManager.player.Race);
		Assert.IsType<ClassWizard>(GameManager.player.Class);
		Assert.True(GameManager.player.Health > 0);
		Assert.Empty(Harness.Faults());
	}

	[Fact]
	public void NormalHubRunComesHomeThroughTheLoginAndIsSaved()
	{
		Harness.StartProfile("Sam");
		// The first dungeon of the fresh profile supplies both the Dungeon object and the Name for
		// the SetDungeonEvent.
		DungeonBuildingBase tutorial = KingdomManager.kingdom.Dungeons[0];
		Assert.True(Harness.Play(new RaceChoiceEvent(typeof(RaceHuman), "Human"), new ClassChoiceEvent(typeof(ClassFighter), "Fighter"), new SetDungeonEvent(tutorial.Dungeon, tutorial.Name, false)));
		// The 50 gold carried to the exit must show up both in the reloaded kingdom and in the
		// saved profile.
		GameManager.player.Gold = 50;
		Harness.Post(new DungeonExitEvent());
		Assert.True(Harness.RunUntil(() => Harness.Find<ScoreScreenManager>() != null));
		Harness.Post(new LeaveScoreScreenEvent());
		Assert.True(Harness.RunUntil(() => Application.loadedLevelName == Scenes.Kingdom, 120));
		Harness.Run(10);
		// The return ends on the login panel, so the profile is loaded again before its gold is
		// read.
		Assert.NotNull(((SystemHandler)EventManager.GetHandlerByType(typeof(SystemHandler))).loginPanel);
		Harness.Post(new LoadProfileEvent("Sam"), 60);
		Assert.Equal(50, KingdomManager.kingdom.Gold);
		Assert.Equal(50, Harness.Saved("Sam").KingdomGold);
		Assert.Empty(Harness.Faults());
	}

	[Fact]
	public void NormalHubRestartSavesThenReplaysTheRun()
	{
		Harness.StartProfile("Ria");
		DungeonBuildingBase tutorial = KingdomManager.kingdom.Dungeons[0];
		Assert.True(Harness.Play(new RaceChoiceEvent(typeof(RaceHuman), "Human"), new ClassChoiceEvent(typeof(ClassFighter), "Fighter"), new SetDungeonEvent(tutorial.Dungeon, tutorial.Name, false)));
		// The stamp is read before leaving; the restart must save exactly once, so a stamp of 4
		// must read 5 afterwards.
		int stamp = InfoCarrier.GetInfoCarrier().SaveData.orderStamp;
		Harness.Post(new DungeonExitEvent());
		Assert.True(Harness.RunUntil(() => Harness.Find<ScoreScreenManager>() != null));
		Harness.Post(new RestartRunEvent(true, false));
		Assert.True(Harness.RunUntil(Harness.InGameplay, 300));
		Assert.Equal(tutorial.Dungeon.GetType(), GameManager.dungeon.GetType());
		Assert.Equal(stamp + 1, Harness.Saved("Ria").orderStamp);
		Assert.Empty(Harness.Faults());
	}
}
