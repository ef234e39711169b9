/*
 * Sets up the cult dungeon site with localized text, its builder and map position, and attaches it
 * to the main map panel before the base setup.
 */
using UnityEngine;

public class CultDungeon_Building : DungeonBuildingBase
{
	public CultDungeon_Building()
	{
		name = TextManager.getTextManager().GetText("Dungeon_Cult_Name");
		description = TextManager.getTextManager().GetText("Dungeon_Cult_Desc");
		dungeon = new CultDungeon();
		mapPos = new Vector2(17.5f, 12f);
	}

	public override void SetupDungeon()
	{
		parentPanel = KingdomManager.interfaceManager.MainMapPanel;
		
		base.SetupDungeon();
	}
}
