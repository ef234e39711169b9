/*
 * First goblin home tier: a kingdom-panel button that opens a generic building panel on click. It
 * can be upgraded for 500 and lists only the next tier as its series. Upgrading runs the base
 * upgrade first, then queues a spawn of GoblinHome_lvl1.
 */
using UnityEngine;

public class GoblinHome_lvl0 : BuildingBase
{
	public GoblinHome_lvl0() : base(KingdomManager.interfaceManager.KingdomPanel)
	{
		this.canUpgrade = true;
		this.upgradeCost = 500;
		this.name = "GoblinHome00";
		string text = "textures/Buildings/GoblinHome_lvl0";
		this.buildingButton = TextButton.CreateNew(7f, 1f, TextManager.getTextManager().GetText("GoblinHome_Name00"));
		this.parentPanel.AddChild(this.buildingButton);
		this.buildingButton.transform.localPosition = new Vector3(1f, 10.4f, -1f);
		this.buildingButton.ToolTip = TextManager.getTextManager().GetText("GoblinHome_ToolTip00");
		this.buildingButton.AddEvent(MouseEventType.mouseClick, typeof(UIShowBuildingPanelEvent), new object[]
		{
			this
		});
		this.seriesBuildings.Add(typeof(GoblinHome_lvl1));
	}

	protected override void CreateBuildingPanel()
	{
		this.buildingPanel = BuildingBasePanel.CreateNew(this);
	}

	public override void Upgrade()
	{
		base.Upgrade();
		EventManager.AddEvent(new BuildingSpawnEvent(typeof(GoblinHome_lvl1)));
	}
}
