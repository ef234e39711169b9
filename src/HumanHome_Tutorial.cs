/*
 * Tutorial human home that cannot be upgraded: its button raises a help event instead of opening a
 * building panel, and ShowHelpPanel creates the tutorial help panel. It grants the human race and
 * lists HumanHome_lvl1 as its series.
 */
using UnityEngine;

public class HumanHome_Tutorial : BuildingBase
{
	public HumanHome_Tutorial() : base(KingdomManager.interfaceManager.KingdomPanel)
	{
		this.canUpgrade = false;
		this.name = "HumanHome";
		string path = "textures/Buildings/HumanHome_lvl1";
		this.buildingButton = TextButton.CreateNew(7f, 1f, TextManager.getTextManager().GetText("HumanHome_Name00"));
		this.parentPanel.AddChild(this.buildingButton);
		this.buildingButton.transform.localPosition = new Vector3(1f, 17f, -1f);
		this.buildingButton.ToolTip = TextManager.getTextManager().GetText("HumanHome_ToolTip00");
		this.buildingButton.AddEvent(MouseEventType.mouseClick, typeof(UIShowBuildingHelpEvent), new object[]
		{
			this
		});
		this.raceTypes.Add(typeof(RaceHuman));
		this.seriesBuildings.Add(typeof(HumanHome_lvl1));
	}

	public override void ShowHelpPanel()
	{
		Help_HumanHome_TutorialPanel.CreateNew();
	}
}
