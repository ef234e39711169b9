/*
 * Final halfling home tier: it cannot be upgraded and keeps tier zero's button spot. A click opens
 * a generic building panel; the tier makes the halfling race available and lists tier zero as its
 * series.
 */
using UnityEngine;

public class HalflingHome_lvl1 : BuildingBase
{
	public HalflingHome_lvl1() : base(KingdomManager.interfaceManager.KingdomPanel)
	{
		this.canUpgrade = false;
		this.name = "HalflingHome01";
		string path = "textures/Buildings/HalflingHome_lvl1";
		this.buildingButton = TextButton.CreateNew(7f, 1f, TextManager.getTextManager().GetText("HalflingHome_Name01"));
		this.parentPanel.AddChild(this.buildingButton);
		this.buildingButton.transform.localPosition = new Vector3(1f, 13.7f, -1f);
		this.buildingButton.ToolTip = TextManager.getTextManager().GetText("HalflingHome_ToolTip01");
		this.buildingButton.AddEvent(MouseEventType.mouseClick, typeof(UIShowBuildingPanelEvent), new object[]
		{
			this
		});
		// The race is granted only at this tier; tier zero lists no races at all.
		this.raceTypes.Add(typeof(RaceHalfling));
		this.seriesBuildings.Add(typeof(HalflingHome_lvl0));
	}

	protected override void CreateBuildingPanel()
	{
		this.buildingPanel = BuildingBasePanel.CreateNew(this);
	}
}
