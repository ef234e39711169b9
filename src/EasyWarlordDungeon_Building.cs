/*
 * Sets up the easy warlord site with localized text, its dungeon builder and map position, and
 * attaches it to the main map panel before the base setup.
 */
using UnityEngine;

public class EasyWarlordDungeon_Building : DungeonBuildingBase
{
	public EasyWarlordDungeon_Building()
	{
		name = TextManager.getTextManager().GetText("Dungeon_EasyWarlord_Name");
		description = TextManager.getTextManager().GetText("Dungeon_EasyWarlord_Desc");
		dungeon = new EasyWarlordDungeon();
		mapPos = new Vector2(13.3f, 8f);
	}

	public override void SetupDungeon()
	{
		parentPanel = KingdomManager.interfaceManager.MainMapPanel;
		
		base.SetupDungeon();
	}
}
