/// <summary>
/// Blacksmith variant that cannot upgrade, costs nothing and lists no series buildings. It fills
/// its slots directly with the sword, shield and whistle, using the same name and text keys as
/// BlackSmith_lvl3.
/// </summary>
public class BlackSmith_Demo : BuildingBase
{
	public BlackSmith_Demo() : base(KingdomManager.interfaceManager.KingdomPanel)
	{
		canUpgrade = false;
        upgradeCost = 0;
        name = "BlackSmith03";
        string textureString = "textures/Buildings/AdventurersGuild_lvl1";
        buildingButton = TextButton.CreateNew(7f, 1f, TextManager.getTextManager().GetText("BlackSmith_Name03"));
        parentPanel.AddChild(buildingButton);
        // Its button sits at height 12.5, rather than the 7 used by the other Blacksmith levels.
        buildingButton.transform.localPosition = new UnityEngine.Vector3(12f, 12.5f, -1f);
        buildingButton.ToolTip = TextManager.getTextManager().GetText("BlackSmith_ToolTip03");
        buildingButton.AddEvent(MouseEventType.mouseClick, typeof(UIShowBuildingPanelEvent), new object[] { this } );
	}

	protected override void SetupSlots()
	{
		base.SetupSlots();
		slots.Add(new BlackSmith_Sword());
		slots.Add(new BlackSmith_Shield());
		slots.Add(new BlackSmith_Whistle());
	}

	protected override void CreateBuildingPanel()
	{
		buildingPanel = BuildingBasePanel.CreateNew(this);
	}
}
