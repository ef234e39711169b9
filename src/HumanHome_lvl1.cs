/*
 * Regular human home at the tutorial's button spot: it cannot be upgraded, a click opens a generic
 * building panel, and it grants the human race while listing the tutorial building as its series.
 */
using UnityEngine;

public class HumanHome_lvl1 : BuildingBase
{
	public HumanHome_lvl1() : base(KingdomManager.interfaceManager.KingdomPanel)
	{
		this.canUpgrade = false;
		// Both human homes share this same name string.
		this.name = "HumanHome";
		string path = "textures/Buildings/HumanHome_lvl1";
		this.buildingButton = TextButton.CreateNew(7f, 1f, TextManager.getTextManager().GetText("HumanHome_Name01"));
		this.parentPanel.AddChild(this.buildingButton);
		this.buildingButton.transform.localPosition = new Vector3(1f, 17f, -1f);
		this.buildingButton.ToolTip = TextManager.getTextManager().GetText("HumanHome_ToolTip01");
		this.buildingButton.AddEvent(MouseEventType.mouseClick, typeof(UIShowBuildingPanelEvent), new object[]
		{
			this
		});
		this.raceTypes.Add(typeof(RaceHuman));
		this.seriesBuildings.Add(typeof(HumanHome_Tutorial));
	}

	protected override void CreateBuildingPanel()
	{
		this.buildingPanel = BuildingBasePanel.CreateNew(this);
	}
}
