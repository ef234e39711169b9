/*
 * Places the fourth tutorial dungeon on the main map, with localized name and description and a
 * different position in demo mode.
 */
using UnityEngine;

public class TutorialDungeon04_Building : DungeonBuildingBase
{
	public TutorialDungeon04_Building()
	{
		this.name = TextManager.getTextManager().GetText("Dungeon_Tut4_Name");
		this.description = TextManager.getTextManager().GetText("Dungeon_Tut4_Desc");
		this.dungeon = new TutorialDungeon04();
		this.mapPos = new Vector2(13f, 9.5f);
		if (InfoCarrier.GetInfoCarrier().DemoMode)
		{
			// In demo mode this replaces the default position (13, 9.5).
			this.mapPos = new Vector2(13.5f, 12f);
		}
	}

	public override void SetupDungeon()
	{
		this.parentPanel = KingdomManager.interfaceManager.MainMapPanel;
		base.SetupDungeon();
	}
}
