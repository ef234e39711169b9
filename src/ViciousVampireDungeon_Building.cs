/*
 * Places the vicious vampire crypt dungeon on the main map at (16.2, 6), with its name and
 * description looked up by text key.
 */
using UnityEngine;

public class ViciousVampireDungeon_Building : DungeonBuildingBase
{
	public ViciousVampireDungeon_Building()
	{
		this.name = TextManager.getTextManager().GetText("Dungeon_ViciousVampireCrypt_Name");
		this.description = TextManager.getTextManager().GetText("Dungeon_ViciousVampireCrypt_Desc");
		this.dungeon = new ViciousVampireCryptDungeon();
		this.mapPos = new Vector2(16.2f, 6f);
	}

	public override void SetupDungeon()
	{
		// The parent panel is set before the base setup call runs.
		this.parentPanel = KingdomManager.interfaceManager.MainMapPanel;
		base.SetupDungeon();
	}
}
