/*
 * Sets up the easy rogue site with localized text, its dungeon builder and map position, and
 * attaches it to the main map panel before the base setup.
 */
using UnityEngine;

public class EasyRogueDungeon_Building : DungeonBuildingBase
{
	public EasyRogueDungeon_Building()
	{
		name = TextManager.getTextManager().GetText("Dungeon_EasyRogue_Name");
		description = TextManager.getTextManager().GetText("Dungeon_EasyRogue_Desc");
		dungeon = new EasyRogueDungeon();
		mapPos = new Vector2(13.3f, 8f);
	}

	public override void SetupDungeon()
	{
		parentPanel = KingdomManager.interfaceManager.MainMapPanel;
		
		base.SetupDungeon();
	}
}
