/*
 * Places the Minotaur dungeon on the main map at (3.5, 11.2), with its name and description read
 * from text keys.
 */
using UnityEngine;

public class MinotaurDungeon_Building : DungeonBuildingBase
{
	public MinotaurDungeon_Building()
	{
		this.name = TextManager.getTextManager().GetText("Dungeon_Minotaur_Name");
		this.description = TextManager.getTextManager().GetText("Dungeon_Minotaur_Desc");
		this.dungeon = new MinotaurDungeon();
		this.mapPos = new Vector2(3.5f, 11.2f);
	}

	public override void SetupDungeon()
	{
		// The panel is set before the base setup call.
		this.parentPanel = KingdomManager.interfaceManager.MainMapPanel;
		base.SetupDungeon();
	}
}
