/*
 * Places the tower dungeon on the main map at (15.2, 16), with its name and description looked up
 * by text key.
 */
using UnityEngine;

public class TowerDungeon_Building : DungeonBuildingBase
{
	public TowerDungeon_Building()
	{
		this.name = TextManager.getTextManager().GetText("Dungeon_Tower_Name");
		this.description = TextManager.getTextManager().GetText("Dungeon_Tower_Desc");
		this.dungeon = new TowerDungeon01();
		this.mapPos = new Vector2(15.2f, 16f);
	}

	public override void SetupDungeon()
	{
		// The parent panel is set before base.SetupDungeon.
		this.parentPanel = KingdomManager.interfaceManager.MainMapPanel;
		base.SetupDungeon();
	}
}
