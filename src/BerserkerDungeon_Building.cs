/*
 * Sets up the berserker camp site on the main map, with localized name and description, its
 * dungeon builder and map position, and attaches it to the main map panel before the base setup.
 */
using UnityEngine;

public class BerserkerDungeon_Building : DungeonBuildingBase
{
	public BerserkerDungeon_Building()
	{
		name = TextManager.getTextManager().GetText("Dungeon_BerserkerCamp_Name");
		description = TextManager.getTextManager().GetText("Dungeon_BerserkerCamp_Desc");
		dungeon = new BerserkerCampDungeon();
		mapPos = new Vector2(16.6f, 14f);
	}

	public override void SetupDungeon()
	{
		parentPanel = KingdomManager.interfaceManager.MainMapPanel;
		
		base.SetupDungeon();
	}
}
