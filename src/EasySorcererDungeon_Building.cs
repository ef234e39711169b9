/*
 * Sets up the easy sorcerer site with localized text, its dungeon builder and map position, and
 * attaches it to the main map panel before the base setup.
 */
using UnityEngine;

public class EasySorcererDungeon_Building : DungeonBuildingBase
{
	public EasySorcererDungeon_Building()
	{
		name = TextManager.getTextManager().GetText("Dungeon_EasySorcerer_Name");
		description = TextManager.getTextManager().GetText("Dungeon_EasySorcerer_Desc");
		dungeon = new EasySorcererDungeon();
		mapPos = new Vector2(13.3f, 8f);
	}

	public override void SetupDungeon()
	{
		parentPanel = KingdomManager.interfaceManager.MainMapPanel;
		
		base.SetupDungeon();
	}
}
