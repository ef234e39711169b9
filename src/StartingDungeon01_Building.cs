/*
 * Places the first starting dungeon on the main map at (8, 9), with its name and description
 * looked up by text key.
 */
using UnityEngine;

public class StartingDungeon01_Building : DungeonBuildingBase
{
	public StartingDungeon01_Building()
	{
		this.name = TextManager.getTextManager().GetText("Dungeon_Start1_Name");
		this.description = TextManager.getTextManager().GetText("Dungeon_Start1_Desc");
		this.dungeon = new StartingDungeon01();
		this.mapPos = new Vector2(8f, 9f);
	}

	public override void SetupDungeon()
	{
		// The parent panel is set before base.SetupDungeon.
		this.parentPanel = KingdomManager.interfaceManager.MainMapPanel;
		base.SetupDungeon();
	}
}
