/*
 * Places the wizard gateway dungeon on the main map at (11.5, 13.5), with its name and description
 * looked up by text key.
 */
using UnityEngine;

public class WizardGatewayDungeon_Building : DungeonBuildingBase
{
	public WizardGatewayDungeon_Building()
	{
		this.name = TextManager.getTextManager().GetText("Dungeon_WizardGate_Name");
		this.description = TextManager.getTextManager().GetText("Dungeon_WizardGate_Desc");
		this.dungeon = new WizardGatewayDungeon();
		this.mapPos = new Vector2(11.5f, 13.5f);
	}

	public override void SetupDungeon()
	{
		// The parent panel is set before the base setup call runs.
		this.parentPanel = KingdomManager.interfaceManager.MainMapPanel;
		base.SetupDungeon();
	}
}
