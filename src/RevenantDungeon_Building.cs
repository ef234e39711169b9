/*
 * Places the Revenant dungeon on the main map at (9.2, 4.2), with its name and description looked
 * up by text key.
 */
using UnityEngine;

public class RevenantDungeon_Building : DungeonBuildingBase
{
	public RevenantDungeon_Building()
	{
		this.name = TextManager.getTextManager().GetText("Dungeon_Revenant_Name");
		this.description = TextManager.getTextManager().GetText("Dungeon_Revenant_Desc");
		this.dungeon = new RevenantDungeon();
		this.mapPos = new Vector2(9.2f, 4.2f);
	}

	public override void SetupDungeon()
	{
		// The parent panel is set before the base setup call runs.
		this.parentPanel = KingdomManager.interfaceManager.MainMapPanel;
		base.SetupDungeon();
	}
}
