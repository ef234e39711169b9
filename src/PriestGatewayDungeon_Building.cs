/*
 * Places the priest gateway dungeon on the main map, with localized name and description and a
 * separate map position in demo mode.
 */
using UnityEngine;

public class PriestGatewayDungeon_Building : DungeonBuildingBase
{
	public PriestGatewayDungeon_Building()
	{
		this.name = TextManager.getTextManager().GetText("Dungeon_PriestGate_Name");
		this.description = TextManager.getTextManager().GetText("Dungeon_PriestGate_Desc");
		this.dungeon = new PriestGatewayDungeon();
		this.mapPos = new Vector2(16f, 10f);
		if (InfoCarrier.GetInfoCarrier().DemoMode)
		{
			// In demo mode this replaces the default position (16, 10).
			this.mapPos = new Vector2(10.5f, 7f);
		}
	}

	public override void SetupDungeon()
	{
		this.parentPanel = KingdomManager.interfaceManager.MainMapPanel;
		base.SetupDungeon();
	}
}
