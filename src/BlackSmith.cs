/*
 * First Blacksmith level. It can upgrade from the start for 200 and places its button at height 7
 * on the kingdom panel. It offers the sword, shield and whistle as upgrade slots. On Upgrade it
 * queues the spawn event for BlackSmith_lvl1.
 */
using UnityEngine;

public class BlackSmith : BuildingBase
{
	public BlackSmith() : base(KingdomManager.interfaceManager.KingdomPanel)
	{
		canUpgrade = true;
        upgradeCost = 200;
		name = "BlackSmith00";
		string textureString = "textures/Buildings/AdventurersGuild_lvl1";

		buildingButton = TextButton.CreateNew(7f, 1f, TextManager.getTextManager().GetText("BlackSmith_Name00"));
		parentPanel.AddChild(buildingButton);
		buildingButton.transform.localPosition = new UnityEngine.Vector3(12f, 7f, -1f);
		buildingButton.ToolTip = TextManager.getTextManager().GetText("BlackSmith_ToolTip00");
		buildingButton.AddEvent(MouseEventType.mouseClick, typeof(UIShowBuildingPanelEvent), new object[] { this } );

		// The same three types are listed again, in the same order, as slotTypes in
		// BlackSmith_lvl1.
		upgradeSlots.Add(new BlackSmith_Sword());
		upgradeSlots.Add(new BlackSmith_Shield());
		upgradeSlots.Add(new BlackSmith_Whistle());

		seriesBuildings.Add(typeof(BlackSmith_lvl1));
		seriesBuildings.Add(typeof(BlackSmith_lvl2));
		seriesBuildings.Add(typeof(BlackSmith_lvl3));
	}
	protected override void CreateBuildingPanel(){
		buildingPanel = BuildingBasePanel.CreateNew(this);
	}

	public override void Upgrade()
	{
		base.Upgrade();

		EventManager.AddEvent(new BuildingSpawnEvent(typeof(BlackSmith_lvl1)));
	}
}
