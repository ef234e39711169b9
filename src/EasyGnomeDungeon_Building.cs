/*
 * Sets up the easy gnome site with localized text, its dungeon builder and map position, and
 * attaches it to the main map panel before the base setup.
 */
using UnityEngine;

public class EasyGnomeDungeon_Building : DungeonBuildingBase
{
	public EasyGnomeDungeon_Building()
	{
		name = TextManager.getTextManager().GetText("Dungeon_EasyGnome_Name");
		description = TextManager.getTextManager().GetText("Dungeon_EasyGnome_Desc");
		dungeon = new EasyGnomeDungeon();
		mapPos = new Vector2(13.3f, 8f);
	}

	public override void SetupDungeon()
	{
		parentPanel = KingdomManager.interfaceManager.MainMapPanel;
		
		base.SetupDungeon();
	}
}
