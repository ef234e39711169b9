/*
 * Places the Naga City dungeon on the main map at (14, 3), with its name and description looked up
 * by text key.
 */
using UnityEngine;

public class NagaCityDungeon_Building : DungeonBuildingBase
{
	public NagaCityDungeon_Building()
	{
		this.name = TextManager.getTextManager().GetText("Dungeon_NagaCity_Name");
		this.description = TextManager.getTextManager().GetText("Dungeon_NagaCity_Desc");
		this.dungeon = new NagaCityDungeon();
		this.mapPos = new Vector2(14f, 3f);
	}

	public override void SetupDungeon()
	{
		// The parent panel is set before base.SetupDungeon.
		this.parentPanel = KingdomManager.interfaceManager.MainMapPanel;
		base.SetupDungeon();
	}
}
