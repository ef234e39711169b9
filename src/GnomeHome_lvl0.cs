/*
 * First gnome home tier: a kingdom-panel button that opens a generic building panel on click. It
 * can be upgraded for 500 and lists only the next tier as its series. Upgrading runs the base
 * upgrade first, then queues a spawn of GnomeHome_lvl1.
 */
using UnityEngine;

public class GnomeHome_lvl0 : BuildingBase
{
	public GnomeHome_lvl0() : base(KingdomManager.interfaceManager.KingdomPanel)
	{
		this.canUpgrade = true;
		this.upgradeCost = 500;
		this.name = "GnomeHome00";
		string text = "textures/Buildings/GnomeHome_lvl0";
		this.buildingButton = TextButton.CreateNew(7f, 1f, TextManager.getTextManager().GetText("GnomeHome_Name00"));
		this.parentPanel.AddChild(this.buildingButton);
		this.buildingButton.transform.localPosition = new Vector3(1f, 12.6f, -1f);
		this.buildingButton.ToolTip = TextManager.getTextManager().GetText("GnomeHome_ToolTip00");
		this.buildingButton.AddEvent(MouseEventType.mouseClick, typeof(UIShowBuildingPanelEvent), new object[]
		{
			this
		});
		this.seriesBuildings.Add(typeof(GnomeHome_lvl1));
	}

	protected override void CreateBuildingPanel()
	{
		this.buildingPanel = BuildingBasePanel.CreateNew(this);
	}

	public override void Upgrade()
	{
		base.Upgrade();
		EventManager.AddEvent(new BuildingSpawnEvent(typeof(GnomeHome_lvl1)));
	}
}
