/*
 * Places the Oasis dungeon on the main map at (12.2, 14.5), with its name and description looked
 * up by text key.
 */
using UnityEngine;

public class OasisDungeon_Building : DungeonBuildingBase
{
	public OasisDungeon_Building()
	{
		this.name = TextManager.getTextManager().GetText("Dungeon_Oasis_Name");
		this.description = TextManager.getTextManager().GetText("Dungeon_Oasis_Desc");
		this.dungeon = new OasisDungeon();
		this.mapPos = new Vector2(12.2f, 14.5f);
	}

	public override void SetupDungeon()
	{
		// The parent panel is set before base.SetupDungeon.
		this.parentPanel = KingdomManager.interfaceManager.MainMapPanel;
		base.SetupDungeon();
	}
}
