/*
 * Places the second starting dungeon on the main map at (13, 11), with its name and description
 * looked up by text key.
 */
using UnityEngine;

public class StartingDungeon02_Building : DungeonBuildingBase
{
	public StartingDungeon02_Building()
	{
		this.name = TextManager.getTextManager().GetText("Dungeon_Start2_Name");
		this.description = TextManager.getTextManager().GetText("Dungeon_Start2_Desc");
		this.dungeon = new StartingDungeon02();
		this.mapPos = new Vector2(13f, 11f);
	}

	public override void SetupDungeon()
	{
		// The parent panel is set before the base setup call runs.
		this.parentPanel = KingdomManager.interfaceManager.MainMapPanel;
		base.SetupDungeon();
	}
}
