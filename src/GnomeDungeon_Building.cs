/*
 * Sets up the gnome site with localized text, its dungeon builder and map position, and attaches
 * it to the main map panel before the base setup.
 */
using UnityEngine;

public class GnomeDungeon_Building : DungeonBuildingBase
{
	public GnomeDungeon_Building()
	{
		name = TextManager.getTextManager().GetText("Dungeon_Gnome_Name");
		description = TextManager.getTextManager().GetText("Dungeon_Gnome_Desc");
		dungeon = new GnomeDungeon();
		mapPos = new Vector2(8f, 10.5f);
	}

	public override void SetupDungeon()
	{
		parentPanel = KingdomManager.interfaceManager.MainMapPanel;

		base.SetupDungeon();
	}
}
