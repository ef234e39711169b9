/*
 * First halfling home tier: a kingdom-panel button that opens a generic building panel on click.
 * It can be upgraded for 500 and lists only the next tier as its series. Upgrading runs the base
 * upgrade first, then queues a spawn of HalflingHome_lvl1.
 */
using UnityEngine;

public class HalflingHome_lvl0 : BuildingBase
{
	public HalflingHome_lvl0() : base(KingdomManager.interfaceManager.KingdomPanel)
	{
		this.canUpgrade = true;
		this.upgradeCost = 500;
		this.name = "HalflingHome00";
		string text = "textures/Buildings/HalflingHome_lvl0";
		this.buildingButton = TextButton.CreateNew(7f, 1f, TextManager.getTextManager().GetText("HalflingHome_Name00"));
		this.parentPanel.AddChild(this.buildingButton);
		this.buildingButton.transform.localPosition = new Vector3(1f, 13.7f, -1f);
		this.buildingButton.ToolTip = TextManager.getTextManager().GetText("HalflingHome_ToolTip00");
		this.buildingButton.AddEvent(MouseEventType.mouseClick, typeof(UIShowBuildingPanelEvent), new object[]
		{
			this
		});
		this.seriesBuildings.Add(typeof(HalflingHome_lvl1));
	}

	protected override void CreateBuildingPanel()
	{
		this.buildingPanel = BuildingBasePanel.CreateNew(this);
	}

	public override void Upgrade()
	{
		base.Upgrade();
		EventManager.AddEvent(new BuildingSpawnEvent(typeof(HalflingHome_lvl1)));
	}
}
