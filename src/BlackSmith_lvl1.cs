/*
 * Second Blacksmith level. It offers the bear mace and badge as upgrade slots and unlocks
 * upgrading once BlacksmithQuest2 is completed at panel creation. On Upgrade it queues
 * BlackSmith_lvl2. SetupSlots lays out one BuildingSlot and two EmptySlots and records the sword,
 * shield and whistle types in slotTypes.
 */
using System;

public class BlackSmith_lvl1 : BuildingBase
{
	public BlackSmith_lvl1() : base(KingdomManager.interfaceManager.KingdomPanel)
	{
		canUpgrade = false;
        upgradeCost = 600;
        name = "BlackSmith01";
        string textureString = "textures/Buildings/AdventurersGuild_lvl1";
        buildingButton = TextButton.CreateNew(7f, 1f, TextManager.getTextManager().GetText("BlackSmith_Name01"));
        parentPanel.AddChild(buildingButton);
        buildingButton.transform.localPosition = new UnityEngine.Vector3(12f, 7f, -1f);
        buildingButton.ToolTip = TextManager.getTextManager().GetText("BlackSmith_ToolTip01");
        buildingButton.AddEvent(MouseEventType.mouseClick, typeof(UIShowBuildingPanelEvent), new object[] { this } );

        upgradeSlots.Add(new BlackSmith_BearMace());
        upgradeSlots.Add(new BlackSmith_Badge());

        seriesBuildings.Add(typeof(BlackSmith));
		seriesBuildings.Add(typeof(BlackSmith_lvl2));
		seriesBuildings.Add(typeof(BlackSmith_lvl3));
	}

	protected override void SetupSlots()
	{
		base.SetupSlots();
		slots.Add(new BuildingSlot());
		slots.Add(new EmptySlot());
		slots.Add(new EmptySlot());

		// slotTypes receives three types, the same count as the slots added above, in the order
		// sword, shield, whistle.
		slotTypes.Add(typeof(BlackSmith_Sword));
		slotTypes.Add(typeof(BlackSmith_Shield));
		slotTypes.Add(typeof(BlackSmith_Whistle));

		// As in Bazaar_lvl2, this level queues the PuristAccolade availability event from
		// SetupSlots, so it fires on every call.
		EventManager.AddEvent(new AccoladeAvailableEvent(new PuristAccolade()));
	}

	protected override void CreateBuildingPanel()
	{
		foreach(Type quest in KingdomManager.questManager.CompleteQuests)
			if(quest == typeof(BlacksmithQuest2))
				canUpgrade = true;

		buildingPanel = BuildingBasePanel.CreateNew(this);
	}

	public override void Upgrade()
	{
		base.Upgrade();

		EventManager.AddEvent(new BuildingSpawnEvent(typeof(BlackSmith_lvl2)));
	}
}
