/*
 * Places the warrior gateway dungeon on the main map at (4.7, 8), with its name and description
 * looked up by text key.
 */
using UnityEngine;

public class WarriorGatewayDungeon_Building : DungeonBuildingBase
{
	public WarriorGatewayDungeon_Building()
	{
		this.name = TextManager.getTextManager().GetText("Dungeon_WarriorGate_Name");
		this.description = TextManager.getTextManager().GetText("Dungeon_WarriorGate_Desc");
		this.dungeon = new WarriorGatewayDungeon();
		this.mapPos = new Vector2(4.7f, 8f);
	}

	public override void SetupDungeon()
	{
		// The parent panel is set before the base setup call runs.
		this.parentPanel = KingdomManager.interfaceManager.MainMapPanel;
		base.SetupDungeon();
	}
}
