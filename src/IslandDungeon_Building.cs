/*
 * Places the Island dungeon on the main map at (6, 9), with its name and description looked up by
 * text key.
 */
using UnityEngine;

public class IslandDungeon_Building : DungeonBuildingBase
{
	public IslandDungeon_Building()
	{
		this.name = TextManager.getTextManager().GetText("Dungeon_Island_Name");
		this.description = TextManager.getTextManager().GetText("Dungeon_Island_Desc");
		this.dungeon = new IslandDungeon();
		this.mapPos = new Vector2(6f, 9f);
	}

	public override void SetupDungeon()
	{
		// The parent panel is set before base.SetupDungeon runs.
		this.parentPanel = KingdomManager.interfaceManager.MainMapPanel;
		base.SetupDungeon();
	}
}
