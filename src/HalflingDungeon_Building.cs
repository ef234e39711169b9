/*
 * Places the Halfling dungeon on the main map, with its name and description looked up by text key
 * and a different map position in demo mode.
 */
using UnityEngine;

public class HalflingDungeon_Building : DungeonBuildingBase
{
	public HalflingDungeon_Building()
	{
		this.name = TextManager.getTextManager().GetText("Dungeon_Halfling_Name");
		this.description = TextManager.getTextManager().GetText("Dungeon_Halfling_Desc");
		this.dungeon = new HalflingDungeon();
		this.mapPos = new Vector2(13f, 10.5f);
		if (InfoCarrier.GetInfoCarrier().DemoMode)
		{
			// In demo mode this replaces the default position (13, 10.5) set just above.
			this.mapPos = new Vector2(8.5f, 7f);
		}
	}

	public override void SetupDungeon()
	{
		this.parentPanel = KingdomManager.interfaceManager.MainMapPanel;
		base.SetupDungeon();
	}
}
