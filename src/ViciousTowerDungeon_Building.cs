/*
 * Places the vicious tower dungeon on the main map at (16.7, 17), with its name and description
 * looked up by text key.
 */
using UnityEngine;

public class ViciousTowerDungeon_Building : DungeonBuildingBase
{
	public ViciousTowerDungeon_Building()
	{
		this.name = TextManager.getTextManager().GetText("Dungeon_ViciousTower_Name");
		this.description = TextManager.getTextManager().GetText("Dungeon_ViciousTower_Desc");
		this.dungeon = new ViciousTowerDungeon01();
		this.mapPos = new Vector2(16.7f, 17f);
	}

	public override void SetupDungeon()
	{
		// The parent panel is set before the base setup call runs.
		this.parentPanel = KingdomManager.interfaceManager.MainMapPanel;
		base.SetupDungeon();
	}
}
