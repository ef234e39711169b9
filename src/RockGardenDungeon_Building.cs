/*
 * Places the Rock Garden dungeon on the main map at (10.2, 14), with its name and description
 * looked up by text key.
 */
using UnityEngine;

public class RockGardenDungeon_Building : DungeonBuildingBase
{
	public RockGardenDungeon_Building()
	{
		this.name = TextManager.getTextManager().GetText("Dungeon_RockGarden_Name");
		this.description = TextManager.getTextManager().GetText("Dungeon_RockGarden_Desc");
		this.dungeon = new RockGardenDungeon();
		this.mapPos = new Vector2(10.2f, 14f);
	}

	public override void SetupDungeon()
	{
		// The parent panel is set before the base setup call runs.
		this.parentPanel = KingdomManager.interfaceManager.MainMapPanel;
		base.SetupDungeon();
	}
}
