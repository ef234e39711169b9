/*
 * Places the third starting dungeon on the main map at (13, 8), with its name and description
 * looked up by text key.
 */
using UnityEngine;

public class StartingDungeon03_Building : DungeonBuildingBase
{
	public StartingDungeon03_Building()
	{
		this.name = TextManager.getTextManager().GetText("Dungeon_Start3_Name");
		this.description = TextManager.getTextManager().GetText("Dungeon_Start3_Desc");
		this.dungeon = new StartingDungeon03();
		this.mapPos = new Vector2(13f, 8f);
	}

	public override void SetupDungeon()
	{
		// The parent panel is set before the base setup call runs.
		this.parentPanel = KingdomManager.interfaceManager.MainMapPanel;
		base.SetupDungeon();
	}
}
