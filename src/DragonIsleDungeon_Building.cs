/*
 * Sets up the dragon isle site with localized text, its dungeon builder and map position, and
 * attaches it to the main map panel before the base setup.
 */
using UnityEngine;

public class DragonIsleDungeon_Building : DungeonBuildingBase
{
	public DragonIsleDungeon_Building()
	{
		name = TextManager.getTextManager().GetText("Dungeon_DragonIsle_Name");
		description = TextManager.getTextManager().GetText("Dungeon_DragonIsle_Desc");
		dungeon = new DragonIsleDungeon();
		mapPos = new Vector2(1.5f, 12.1f);
	}

	public override void SetupDungeon()
	{
		parentPanel = KingdomManager.interfaceManager.MainMapPanel;
		
		base.SetupDungeon();
	}
}
