/*
 * Places the Island Madness dungeon on the main map at (7.5, 5), with its name and description
 * taken from text keys.
 */
using UnityEngine;

public class IslandMadnessDungeon_Building : DungeonBuildingBase
{
	public IslandMadnessDungeon_Building()
	{
		this.name = TextManager.getTextManager().GetText("Dungeon_IslandMadness_Name");
		this.description = TextManager.getTextManager().GetText("Dungeon_IslandMadness_Desc");
		this.dungeon = new IslandMadnessDungeon();
		this.mapPos = new Vector2(7.5f, 5f);
	}

	public override void SetupDungeon()
	{
		// The parent panel is assigned first, so it is in place when the base setup runs.
		this.parentPanel = KingdomManager.interfaceManager.MainMapPanel;
		base.SetupDungeon();
	}
}
