/*
 * Sets up the double boss site with localized text, its dungeon builder and map position, and
 * attaches it to the main map panel before the base setup.
 */
using UnityEngine;

public class DoubleBossDungeon_Building : DungeonBuildingBase
{
	public DoubleBossDungeon_Building()
	{
		name = TextManager.getTextManager().GetText("Dungeon_DoubleBoss_Name");
		description = TextManager.getTextManager().GetText("Dungeon_DoubleBoss_Desc");
		dungeon = new DoubleBossDungeon();
		mapPos = new Vector2(14.5f, 10.25f);
	}

	public override void SetupDungeon()
	{
		parentPanel = KingdomManager.interfaceManager.MainMapPanel;
		
		base.SetupDungeon();
	}
}
