/*
 * Places the vampire crypt dungeon on the main map at (17.2, 6), with its name and description
 * looked up by text key.
 */
using UnityEngine;

public class VampireDungeon_Building : DungeonBuildingBase
{
	public VampireDungeon_Building()
	{
		this.name = TextManager.getTextManager().GetText("Dungeon_VampireCrypt_Name");
		this.description = TextManager.getTextManager().GetText("Dungeon_VampireCrypt_Desc");
		this.dungeon = new VampireCryptDungeon();
		this.mapPos = new Vector2(17.2f, 6f);
	}

	public override void SetupDungeon()
	{
		// The parent panel is set before the base setup call runs.
		this.parentPanel = KingdomManager.interfaceManager.MainMapPanel;
		base.SetupDungeon();
	}
}
