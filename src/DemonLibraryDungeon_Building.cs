/*
 * Sets up the demon library site with localized text, its dungeon builder and map position, and
 * attaches it to the main map panel before the base setup.
 */
using UnityEngine;

public class DemonLibraryDungeon_Building : DungeonBuildingBase
{
	public DemonLibraryDungeon_Building()
	{
		name = TextManager.getTextManager().GetText("Dungeon_DemonLibrary_Name");
		description = TextManager.getTextManager().GetText("Dungeon_DemonLibrary_Desc");
		dungeon = new DemonLibraryDungeon();
		mapPos = new Vector2(10.2f, 16f);
	}

	public override void SetupDungeon()
	{
		parentPanel = KingdomManager.interfaceManager.MainMapPanel;
		
		base.SetupDungeon();
	}
}
