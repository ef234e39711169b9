/*
 * Checks startup: a kingdom started with false reaches the SystemHandler's login panel within 600
 * frames, one started with true has 100 gold and can launch a run into the gameplay scene with a
 * grid and a player, and TextManager answers unknown keys with an empty string.
 */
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
		SystemHandler system = (SystemHandler)EventManager.GetHandlerByType(typeof(SystemHandler));
		Assert.NotNull(system.loginPanel);
		Harness.AssertClean(output);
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
		Harness.AssertClean(output);
	}

	[Fact]
	public void TextsComeFromTheDataFileAndAMissingKeyIsEmpty()
	{
		TextManager text = TextManager.getTextManager();
		Assert.Equal("", text.GetText("No_Such_Key"));
		Assert.NotEqual("", text.GetText("System_Button_Retry"));
		string[] shopName = text.GetShopName().Split(' ');
		// Split on spaces must give at least two words, and a leading or trailing space would
		// leave an empty first or last part.
		Assert.True(shopName.Length >= 2 && shopName[0] != "" && shopName[shopName.Length - 1] != "");
	}
}
