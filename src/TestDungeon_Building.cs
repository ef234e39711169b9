/*
 * A test map building whose name and description are literal strings rather than text keys. It
 * reuses NamtarDungeon at map position (1, 3.5).
 */
using UnityEngine;

public class TestDungeon_Building : DungeonBuildingBase
{
	public TestDungeon_Building()
	{
		this.name = "Test for potions";
		this.description = "Don't mind me, I'm just a test dungeon. La lala lala.";
		this.dungeon = new NamtarDungeon();
		this.mapPos = new Vector2(1f, 3.5f);
	}

	public override void SetupDungeon()
	{
		// The parent panel is set before base.SetupDungeon.
		this.parentPanel = KingdomManager.interfaceManager.MainMapPanel;
		base.SetupDungeon();
	}
}
