/*
 * A tower building variant that shares the tower's name key, dungeon type and map position (15.2,
 * 16) but uses the taunt description key.
 */
using UnityEngine;

public class TowerDungeon_Building_Taunt : DungeonBuildingBase
{
	public TowerDungeon_Building_Taunt()
	{
		this.name = TextManager.getTextManager().GetText("Dungeon_Tower_Name");
		this.description = TextManager.getTextManager().GetText("Dungeon_Tower_Taunt_Desc");
		this.dungeon = new TowerDungeon01();
		this.mapPos = new Vector2(15.2f, 16f);
	}

	public override void SetupDungeon()
	{
		// The parent panel is set before the base setup call runs.
		this.parentPanel = KingdomManager.interfaceManager.MainMapPanel;
		base.SetupDungeon();
	}

	protected override void SetupButtons()
	{
		// Adds nothing beyond the base buttons.
		base.SetupButtons();
	}
}
