/*
 * Places the Namtar dungeon on the main map at (17.1, 4.5), with its name and description looked
 * up by text key.
 */
using UnityEngine;

public class NamtarDungeon_Building : DungeonBuildingBase
{
	public NamtarDungeon_Building()
	{
		this.name = TextManager.getTextManager().GetText("Dungeon_Namtar_Name");
		this.description = TextManager.getTextManager().GetText("Dungeon_Namtar_Desc");
		this.dungeon = new NamtarDungeon();
		this.mapPos = new Vector2(17.1f, 4.5f);
	}

	public override void SetupDungeon()
	{
		// The parent panel is set before base.SetupDungeon.
		this.parentPanel = KingdomManager.interfaceManager.MainMapPanel;
		base.SetupDungeon();
	}
}
