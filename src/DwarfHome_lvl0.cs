/*
 * First dwarf home tier: a kingdom-panel button that opens a generic building panel on click. It
 * can be upgraded for 200, and its only series entry is the next tier. Upgrading runs the base
 * upgrade and then queues a spawn of DwarfHome_lvl1.
 */
using UnityEngine;

public class DwarfHome_lvl0 : BuildingBase
{
	public DwarfHome_lvl0() : base(KingdomManager.interfaceManager.KingdomPanel)
	{
		this.canUpgrade = true;
		this.upgradeCost = 200;
		this.name = "DwarfHome00";
		string path = "textures/Buildings/DwarfHome_lvl0";
		this.buildingButton = TextButton.CreateNew(7f, 1f, TextManager.getTextManager().GetText("DwarfHome_Name00"));
		this.parentPanel.AddChild(this.buildingButton);
		this.buildingButton.transform.localPosition = new Vector3(1f, 14.8f, -1f);
		this.buildingButton.ToolTip = TextManager.getTextManager().GetText("DwarfHome_ToolTip00");
		this.buildingButton.AddEvent(MouseEventType.mouseClick, typeof(UIShowBuildingPanelEvent), new object[]
		{
			this
		});
		this.seriesBuildings.Add(typeof(DwarfHome_lvl1));
	}

	protected override void CreateBuildingPanel()
	{
		this.buildingPanel = BuildingBasePanel.CreateNew(this);
	}

	public override void Upgrade()
	{
		base.Upgrade();
		EventManager.AddEvent(new BuildingSpawnEvent(typeof(DwarfHome_lvl1)));
	}
}
