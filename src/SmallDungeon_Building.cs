/*
 * Places the small dungeon on the main map at (10, 6.5), with its name and description looked up
 * by text key.
 */
using UnityEngine;

public class SmallDungeon_Building : DungeonBuildingBase
{
	public SmallDungeon_Building()
	{
		this.name = TextManager.getTextManager().GetText("Dungeon_Small_Name");
		this.description = TextManager.getTextManager().GetText("Dungeon_Small_Desc");
		this.dungeon = new SmallDungeon();
		this.mapPos = new Vector2(10f, 6.5f);
	}

	public override void SetupDungeon()
	{
		// The parent panel is set before base.SetupDungeon.
		this.parentPanel = KingdomManager.interfaceManager.MainMapPanel;
		base.SetupDungeon();
	}
}
