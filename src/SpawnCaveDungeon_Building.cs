/*
 * Places the Spawn Cave dungeon on the main map at (2.3, 5.5), with its name and description
 * looked up by text key.
 */
using UnityEngine;

public class SpawnCaveDungeon_Building : DungeonBuildingBase
{
	public SpawnCaveDungeon_Building()
	{
		this.name = TextManager.getTextManager().GetText("Dungeon_SpawnCave_Name");
		this.description = TextManager.getTextManager().GetText("Dungeon_SpawnCave_Desc");
		this.dungeon = new SpawnCaveDungeon();
		this.mapPos = new Vector2(2.3f, 5.5f);
	}

	public override void SetupDungeon()
	{
		// The parent panel is set before the base setup call runs.
		this.parentPanel = KingdomManager.interfaceManager.MainMapPanel;
		base.SetupDungeon();
	}
}
