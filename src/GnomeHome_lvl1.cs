/*
 * Final gnome home tier: it cannot be upgraded and keeps tier zero's button spot. A click opens a
 * generic building panel; the tier makes the gnome race available and lists tier zero as its
 * series.
 */
using UnityEngine;

public class GnomeHome_lvl1 : BuildingBase
{
	public GnomeHome_lvl1() : base(KingdomManager.interfaceManager.KingdomPanel)
	{
		this.canUpgrade = false;
		this.name = "GnomeHome01";
		string path = "textures/Buildings/GnomeHome_lvl1";
		this.buildingButton = TextButton.CreateNew(7f, 1f, TextManager.getTextManager().GetText("GnomeHome_Name01"));
		this.parentPanel.AddChild(this.buildingButton);
		this.buildingButton.transform.localPosition = new Vector3(1f, 12.6f, -1f);
		this.buildingButton.ToolTip = TextManager.getTextManager().GetText("GnomeHome_ToolTip01");
		this.buildingButton.AddEvent(MouseEventType.mouseClick, typeof(UIShowBuildingPanelEvent), new object[]
		{
			this
		});
		// The race is granted only at this tier; tier zero lists no races.
		this.raceTypes.Add(typeof(RaceGnome));
		this.seriesBuildings.Add(typeof(GnomeHome_lvl0));
	}

	protected override void CreateBuildingPanel()
	{
		this.buildingPanel = BuildingBasePanel.CreateNew(this);
	}
}
