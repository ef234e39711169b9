/*
 * Sets up the easy halfling site with localized text, its dungeon builder and map position, and
 * attaches it to the main map panel before the base setup.
 */
using UnityEngine;

public class EasyHalflingDungeon_Building : DungeonBuildingBase
{
	public EasyHalflingDungeon_Building()
	{
		name = TextManager.getTextManager().GetText("Dungeon_EasyHalfling_Name");
		description = TextManager.getTextManager().GetText("Dungeon_EasyHalfling_Desc");
		dungeon = new EasyHalflingDungeon();
		mapPos = new Vector2(13.3f, 8f);
	}

	public override void SetupDungeon()
	{
		parentPanel = KingdomManager.interfaceManager.MainMapPanel;
		
		base.SetupDungeon();
	}
}
