/*
 * Places the ranked dungeon on the main map at (9.5, 11.5), with its name and description looked
 * up by text key.
 */
using UnityEngine;

public class RankedDungeon_Building : DungeonBuildingBase
{
	public RankedDungeon_Building()
	{
		this.name = TextManager.getTextManager().GetText("Dungeon_Ranked_Name");
		this.description = TextManager.getTextManager().GetText("Dungeon_Ranked_Desc");
		this.dungeon = new RankedDungeon();
		this.mapPos = new Vector2(9.5f, 11.5f);
	}

	public override void SetupDungeon()
	{
		// The parent panel is set before base.SetupDungeon.
		this.parentPanel = KingdomManager.interfaceManager.MainMapPanel;
		base.SetupDungeon();
	}
}
