/*
 * Sets up the bridge troll site with localized text, its dungeon builder and map position, and
 * attaches it to the main map panel before the base setup.
 */
using UnityEngine;

public class BridgeTrollDungeon_Building : DungeonBuildingBase
{
	public BridgeTrollDungeon_Building()
	{
		name = TextManager.getTextManager().GetText("Dungeon_BridgeTroll_Name");
		description = TextManager.getTextManager().GetText("Dungeon_BridgeTroll_Desc");
		dungeon = new BridgeTrollDungeon();
		mapPos = new Vector2(2.5f, 7.5f);

		// Demo mode uses a different map position in place of the normal one.
		if(InfoCarrier.GetInfoCarrier().DemoMode)
			mapPos = new Vector2(12.5f, 7f);
	}

	public override void SetupDungeon()
	{
		parentPanel = KingdomManager.interfaceManager.MainMapPanel;
		
		base.SetupDungeon();
	}
}
