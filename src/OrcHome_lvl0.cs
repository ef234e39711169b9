/*
 * First orc home tier: a kingdom-panel button that opens a generic building panel on click. It can
 * be upgraded for 500 and lists only the next tier as its series. Upgrading runs the base upgrade
 * first, then queues a spawn of OrcHome_lvl1.
 */
using UnityEngine;

public class OrcHome_lvl0 : BuildingBase
{
	public OrcHome_lvl0() : base(KingdomManager.interfaceManager.KingdomPanel)
	{
		this.canUpgrade = true;
		this.upgradeCost = 500;
		this.name = "OrcHome00";
		string text = "textures/Buildings/OrcHome_lvl0";
		this.buildingButton = TextButton.CreateNew(7f, 1f, TextManager.getTextManager().GetText("OrcHome_Name00"));
		this.parentPanel.AddChild(this.buildingButton);
		this.buildingButton.transform.localPosition = new Vector3(1f, 11.5f, -1f);
		this.buildingButton.ToolTip = TextManager.getTextManager().GetText("OrcHome_ToolTip00");
		this.buildingButton.AddEvent(MouseEventType.mouseClick, typeof(UIShowBuildingPanelEvent), new object[]
		{
			this
		});
		this.seriesBuildings.Add(typeof(OrcHome_lvl1));
	}

	protected override void CreateBuildingPanel()
	{
		this.buildingPanel = BuildingBasePanel.CreateNew(this);
	}

	public override void Upgrade()
	{
		base.Upgrade();
		EventManager.AddEvent(new BuildingSpawnEvent(typeof(OrcHome_lvl1)));
	}
}
