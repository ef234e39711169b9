/// <summary>
/// Final Blacksmith level. It cannot upgrade and has no upgrade slots. It shows five BuildingSlots
/// and one EmptySlot and lists six slot types, adding the really big sword, which level 2 offered
/// for upgrade, to level 2's types.
/// </summary>
public class BlackSmith_lvl3 : BuildingBase
{
	public BlackSmith_lvl3() : base(KingdomManager.interfaceManager.KingdomPanel)
	{
		canUpgrade = false;
		upgradeCost = 0;
		name = "BlackSmith03";
		string textureString = "textures/Buildings/AdventurersGuild_lvl1";
		buildingButton = TextButton.CreateNew(7f, 1f, TextManager.getTextManager().GetText("BlackSmith_Name03"));
		parentPanel.AddChild(buildingButton);
		buildingButton.transform.localPosition = new UnityEngine.Vector3(12f, 7f, -1f);
		buildingButton.ToolTip = TextManager.getTextManager().GetText("BlackSmith_ToolTip03");
		buildingButton.AddEvent(MouseEventType.mouseClick, typeof(UIShowBuildingPanelEvent), new object[] { this } );

		seriesBuildings.Add(typeof(BlackSmith));
		seriesBuildings.Add(typeof(BlackSmith_lvl1));
		seriesBuildings.Add(typeof(BlackSmith_lvl2));
	}

	protected override void SetupSlots ()
	{
		base.SetupSlots();
		// The slot list grows from five entries in level 2 to six here, while the EmptySlots drop
		// from two to one.
		slots.Add(new BuildingSlot());
		slots.Add(new BuildingSlot());
		slots.Add(new BuildingSlot());
		slots.Add(new BuildingSlot());
		slots.Add(new BuildingSlot());
		slots.Add(new EmptySlot());

		slotTypes.Add(typeof(BlackSmith_BearMace));
		slotTypes.Add(typeof(BlackSmith_ReallyBigSword));
		slotTypes.Add(typeof(BlackSmith_Sword));
		slotTypes.Add(typeof(BlackSmith_Shield));
		slotTypes.Add(typeof(BlackSmith_Badge));
		slotTypes.Add(typeof(BlackSmith_Whistle));
	}

	/// <summary>
	/// No quest check runs here, unlike in levels 1 and 2, because canUpgrade stays false at this
	/// level.
	/// </summary>
	protected override void CreateBuildingPanel()
	{
		buildingPanel = BuildingBasePanel.CreateNew(this);
	}
}
