/*
 * Sets up the easy monk site with localized text, its dungeon builder and map position, and
 * attaches it to the main map panel before the base setup.
 */
using UnityEngine;

public class EasyMonkDungeon_Building : DungeonBuildingBase
{
	public EasyMonkDungeon_Building()
	{
		name = TextManager.getTextManager().GetText("Dungeon_EasyMonk_Name");
		description = TextManager.getTextManager().GetText("Dungeon_EasyMonk_Desc");
		dungeon = new EasyMonkDungeon();
		mapPos = new Vector2(13.3f, 8f);
	}

	public override void SetupDungeon()
	{
		parentPanel = KingdomManager.interfaceManager.MainMapPanel;
		
		base.SetupDungeon();
	}
}
