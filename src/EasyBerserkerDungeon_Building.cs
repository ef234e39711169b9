/*
 * Sets up the easy berserker site with localized text, its dungeon builder and map position, and
 * attaches it to the main map panel before the base setup.
 */
using UnityEngine;

public class EasyBerserkerDungeon_Building : DungeonBuildingBase
{
	public EasyBerserkerDungeon_Building()
	{
		name = TextManager.getTextManager().GetText("Dungeon_EasyBerserker_Name");
		description = TextManager.getTextManager().GetText("Dungeon_EasyBerserker_Desc");
		dungeon = new EasyBerserkerDungeon();
		mapPos = new Vector2(13.3f, 8f);
	}

	public override void SetupDungeon()
	{
		parentPanel = KingdomManager.interfaceManager.MainMapPanel;

		base.SetupDungeon();
	}
}
