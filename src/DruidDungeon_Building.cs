/*
 * Sets up the druid site with localized text, its dungeon builder and map position, and attaches
 * it to the main map panel before the base setup.
 */
using UnityEngine;

public class DruidDungeon_Building : DungeonBuildingBase
{
	public DruidDungeon_Building()
	{
		name = TextManager.getTextManager().GetText("Dungeon_Druid_Name");
		description = TextManager.getTextManager().GetText("Dungeon_Druid_Desc");
		dungeon = new DruidDungeon();
		mapPos = new Vector2(2.2f, 8.8f);
	}

	public override void SetupDungeon()
	{
		parentPanel = KingdomManager.interfaceManager.MainMapPanel;
		
		base.SetupDungeon();
	}
}
