/*
 * Places the Shifting dungeon on the main map at (11.5, 15.5), with its name and description
 * looked up by text key.
 */
using UnityEngine;

public class ShiftingDungeon_Building : DungeonBuildingBase
{
	public ShiftingDungeon_Building()
	{
		this.name = TextManager.getTextManager().GetText("Dungeon_Shifting_Name");
		this.description = TextManager.getTextManager().GetText("Dungeon_Shifting_Desc");
		this.dungeon = new ShiftingDungeon();
		this.mapPos = new Vector2(11.5f, 15.5f);
	}

	public override void SetupDungeon()
	{
		// The parent panel is set before the base setup call runs.
		this.parentPanel = KingdomManager.interfaceManager.MainMapPanel;
		base.SetupDungeon();
	}
}
