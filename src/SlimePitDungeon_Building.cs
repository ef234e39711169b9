/*
 * Places the Slime Pit dungeon on the main map at (8.2, 3), with its name and description looked
 * up by text key.
 */
using UnityEngine;

public class SlimePitDungeon_Building : DungeonBuildingBase
{
	public SlimePitDungeon_Building()
	{
		this.name = TextManager.getTextManager().GetText("Dungeon_SlimePit_Name");
		this.description = TextManager.getTextManager().GetText("Dungeon_SlimePit_Desc");
		this.dungeon = new SlimePitDungeon();
		this.mapPos = new Vector2(8.2f, 3f);
	}

	public override void SetupDungeon()
	{
		// The parent panel is set before base.SetupDungeon.
		this.parentPanel = KingdomManager.interfaceManager.MainMapPanel;
		base.SetupDungeon();
	}
}
