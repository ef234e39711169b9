/*
 * Places the vicious Steel Hall dungeon on the main map at (16.2, 8), with its name and
 * description looked up by text key.
 */
using UnityEngine;

public class ViciousSteelHallDungeon_Building : DungeonBuildingBase
{
	public ViciousSteelHallDungeon_Building()
	{
		this.name = TextManager.getTextManager().GetText("Dungeon_ViciousSteelHall_Name");
		this.description = TextManager.getTextManager().GetText("Dungeon_ViciousSteelHall_Desc");
		this.dungeon = new ViciousSteelHallDungeon();
		this.mapPos = new Vector2(16.2f, 8f);
	}

	public override void SetupDungeon()
	{
		// The parent panel is set before the base setup call runs.
		this.parentPanel = KingdomManager.interfaceManager.MainMapPanel;
		base.SetupDungeon();
	}
}
