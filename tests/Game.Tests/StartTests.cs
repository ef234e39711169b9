using System;
using Xunit;
using Xunit.Abstractions;
using UnityEngine;

public class StartTests
{
	private readonly ITestOutputHelper output;

	public StartTests(ITestOutputHelper _output)
	{
		output = _output;
	}

	[Fact]
	public void KingdomSceneReachesTheLoginPanel()
	{
		Harness.StartKingdom(false);
		Harness.Run(600);
		foreach (string f in Harness.Faults()) output.WriteLine(f);
		SystemHandler system = (SystemHandler)EventManager.GetHandlerByType(typeof(SystemHandler));
		Assert.NotNull(system.loginPanel);
		Assert.Empty(Harness.Faults());
	}

	[Fact]
	public void DemoHubGoesToAGeneratedLevel()
	{
		Harness.StartKingdom(true);
		Assert.Equal(100, KingdomManager.kingdom.Gold);
		Harness.Post(new RaceChoiceEvent(typeof(RaceHuman), "Human"));
		Harness.Post(new ClassChoiceEvent(typeof(ClassFighter), "Fighter"));
		DungeonBuildingBase building = KingdomManager.kingdom.Dungeons[0];
		output.WriteLine("dungeon " + building.Name + " " + building.Dungeon);
		Harness.Post(new SetDungeonEvent(building.Dungeon, building.Name, false));
		Harness.Post(new GoPlayEvent());
		Assert.True(Harness.RunUntil(() => Application.loadedLevelName == "GameplayScene" && GameManager.gridManager != null && GameManager.gridManager.CurrentGrid != null, 300));
		Harness.Run(60);
		output.WriteLine("player at " + GameManager.player.GridPosX + "," + GameManager.player.GridPosY + " hp " + GameManager.player.Health + " dungeon " + GameManager.dungeon);
		foreach (string f in Harness.Faults()) output.WriteLine(f);
		Assert.Empty(Harness.Faults());
	}
}
