/*
 * Sets up the desert dragon site with localized text, its dungeon builder and map position, and
 * attaches it to the main map panel before the base setup.
 */
using UnityEngine;

public class DesertDragonDungeon_Building : DungeonBuildingBase
{
	public DesertDragonDungeon_Building()
	{
		name = TextManager.getTextManager().GetText("Dungeon_DesertDragon_Name");
		description = TextManager.getTextManager().GetText("Dungeon_DesertDragon_Desc");
		dungeon = new DesertDragonDungeon();
		mapPos = new Vector2(8f, 14.5f);
	}

	public override void SetupDungeon()
	{
		parentPanel = KingdomManager.interfaceManager.MainMapPanel;
		
		base.SetupDungeon();
	}
}
