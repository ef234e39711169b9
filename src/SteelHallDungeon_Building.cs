/*
 * Places the Steel Hall dungeon on the main map at (17.5, 8), with its name and description looked
 * up by text key.
 */
using UnityEngine;

public class SteelHallDungeon_Building : DungeonBuildingBase
{
	public SteelHallDungeon_Building()
	{
		this.name = TextManager.getTextManager().GetText("Dungeon_SteelHall_Name");
		this.description = TextManager.getTextManager().GetText("Dungeon_SteelHall_Desc");
		this.dungeon = new SteelHallDungeon();
		this.mapPos = new Vector2(17.5f, 8f);
	}

	public override void SetupDungeon()
	{
		// The parent panel is set before the base setup call runs.
		this.parentPanel = KingdomManager.interfaceManager.MainMapPanel;
		base.SetupDungeon();
	}
}
