/*
 * Places the third tutorial dungeon on the main map, with localized name and description and a
 * different position in demo mode.
 */
using UnityEngine;

public class TutorialDungeon03_Building : DungeonBuildingBase
{
	public TutorialDungeon03_Building()
	{
		this.name = TextManager.getTextManager().GetText("Dungeon_Tut3_Name");
		this.description = TextManager.getTextManager().GetText("Dungeon_Tut3_Desc");
		this.dungeon = new TutorialDungeon03();
		this.mapPos = new Vector2(8.5f, 9.5f);
		if (InfoCarrier.GetInfoCarrier().DemoMode)
		{
			// In demo mode this replaces the default position (8.5, 9.5).
			this.mapPos = new Vector2(11.5f, 12f);
		}
	}

	public override void SetupDungeon()
	{
		this.parentPanel = KingdomManager.interfaceManager.MainMapPanel;
		base.SetupDungeon();
	}
}
