/*
 * Sets up the deep swamp site with localized text, its dungeon builder and map position, and
 * attaches it to the main map panel before the base setup.
 */
using UnityEngine;

public class DeepSwampDungeon_Building : DungeonBuildingBase
{
	public DeepSwampDungeon_Building()
	{
		name = TextManager.getTextManager().GetText("Dungeon_DeepSwamp_Name");
		description = TextManager.getTextManager().GetText("Dungeon_DeepSwamp_Desc");
		dungeon = new DeepSwampDungeon();
		mapPos = new Vector2(12.2f, 2f);
	}

	public override void SetupDungeon()
	{
		parentPanel = KingdomManager.interfaceManager.MainMapPanel;
		
		base.SetupDungeon();
	}
}
