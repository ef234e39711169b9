/*
 * Final dwarf home tier: it cannot be upgraded and keeps tier zero's button spot. A click opens a
 * generic building panel; the tier makes the dwarf race available and lists tier zero as its
 * series.
 */
using UnityEngine;

public class DwarfHome_lvl1 : BuildingBase
{
	public DwarfHome_lvl1() : base(KingdomManager.interfaceManager.KingdomPanel)
	{
		this.canUpgrade = false;
		this.name = "DwarfHome01";
		string text = "textures/Buildings/DwarfHome_lvl1";
		this.buildingButton = TextButton.CreateNew(7f, 1f, TextManager.getTextManager().GetText("DwarfHome_Name01"));
		this.parentPanel.AddChild(this.buildingButton);
		this.buildingButton.transform.localPosition = new Vector3(1f, 14.8f, -1f);
		this.buildingButton.ToolTip = TextManager.getTextManager().GetText("DwarfHome_ToolTip01");
		this.buildingButton.AddEvent(MouseEventType.mouseClick, typeof(UIShowBuildingPanelEvent), new object[]
		{
			this
		});
		// The race is granted only at this tier; tier zero lists no races.
		this.raceTypes.Add(typeof(RaceDwarf));
		this.seriesBuildings.Add(typeof(DwarfHome_lvl0));
	}

	protected override void CreateBuildingPanel()
	{
		this.buildingPanel = BuildingBasePanel.CreateNew(this);
	}
}
