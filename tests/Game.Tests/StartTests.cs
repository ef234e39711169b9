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
		Harness.StartRun(typeof(RaceHuman), typeof(ClassFighter), KingdomManager.kingdom.Dungeons[0].Dungeon);
		Assert.Equal(Scenes.Gameplay, Application.loadedLevelName);
		Assert.NotNull(GameManager.gridManager.CurrentGrid);
		Assert.NotNull(GameManager.player);
		foreach (string f in Harness.Faults()) output.WriteLine(f);
		Assert.Empty(Harness.Faults());
	}
}
