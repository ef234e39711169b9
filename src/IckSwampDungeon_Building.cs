/*
 * Places the Ick Swamp dungeon on the main map, with localized name and description and a separate
 * map position for demo mode.
 */
using UnityEngine;

public class IckSwampDungeon_Building : DungeonBuildingBase
{
	public IckSwampDungeon_Building()
	{
		this.name = TextManager.getTextManager().GetText("Dungeon_IckSwamp_Name");
		this.description = TextManager.getTextManager().GetText("Dungeon_IckSwamp_Desc");
		this.dungeon = new IckSwampDungeon();
		this.mapPos = new Vector2(11.2f, 4f);
		if (InfoCarrier.GetInfoCarrier().DemoMode)
		{
			// In demo mode this replaces the default position (11.2, 4).
			this.mapPos = new Vector2(10.5f, 5.5f);
		}
	}

	public override void SetupDungeon()
	{
		this.parentPanel = KingdomManager.interfaceManager.MainMapPanel;
		base.SetupDungeon();
	}
}
