/*
 * Places the first simple dungeon on the main map at (13.3, 8), with its name and description
 * looked up by text key.
 */
using UnityEngine;

public class SimpleDungeon01_Building : DungeonBuildingBase
{
	public SimpleDungeon01_Building()
	{
		this.name = TextManager.getTextManager().GetText("Dungeon_Simple01_Name");
		this.description = TextManager.getTextManager().GetText("Dungeon_Simple01_Desc");
		this.dungeon = new SimpleDungeon01();
		this.mapPos = new Vector2(13.3f, 8f);
	}

	public override void SetupDungeon()
	{
		// The parent panel is set before the base setup call runs.
		this.parentPanel = KingdomManager.interfaceManager.MainMapPanel;
		base.SetupDungeon();
	}
}
