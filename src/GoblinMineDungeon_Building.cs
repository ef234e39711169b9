/*
 * Sets up the goblin mine site, which uses MineDungeon, with localized text and map position, and
 * attaches it to the main map panel first.
 */
using UnityEngine;

public class GoblinMineDungeon_Building : DungeonBuildingBase
{
	public GoblinMineDungeon_Building()
	{
		name = TextManager.getTextManager().GetText("Dungeon_GoblinMine_Name");
		description = TextManager.getTextManager().GetText("Dungeon_GoblinMine_Desc");
		dungeon = new MineDungeon();
		mapPos = new Vector2(11.2f, 4f);
	}

	public override void SetupDungeon()
	{
		parentPanel = KingdomManager.interfaceManager.MainMapPanel;
		
		base.SetupDungeon();
	}
}
