/*
 * Places the thief gateway dungeon on the main map at (7.7, 5.7), with its name and description
 * looked up by text key.
 */
using UnityEngine;

public class ThiefGatewayDungeon_Building : DungeonBuildingBase
{
	public ThiefGatewayDungeon_Building()
	{
		this.name = TextManager.getTextManager().GetText("Dungeon_ThiefGate_Name");
		this.description = TextManager.getTextManager().GetText("Dungeon_ThiefGate_Desc");
		this.dungeon = new ThiefGatewayDungeon();
		this.mapPos = new Vector2(7.7f, 5.7f);
	}

	public override void SetupDungeon()
	{
		// The parent panel is set before the base setup call runs.
		this.parentPanel = KingdomManager.interfaceManager.MainMapPanel;
		base.SetupDungeon();
	}
}
