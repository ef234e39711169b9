/*
 * Third Blacksmith level. The really big sword is its only upgrade slot. Upgrading unlocks after
 * BlacksmithQuest3 is completed at panel creation, and Upgrade queues BlackSmith_lvl3. SetupSlots
 * adds three BuildingSlots and two EmptySlots and lists five slot types, folding in the bear mace
 * and badge that level 1 offered for upgrade.
 */
using System;

public class BlackSmith_lvl2 : BuildingBase
{
	public BlackSmith_lvl2() : base(KingdomManager.interfaceManager.KingdomPanel)
	{
		canUpgrade = false;
		upgradeCost = 1250;
		name = "BlackSmith02";
		string textureString = "textures/Buildings/AdventurersGuild_lvl1";
		buildingButton = TextButton.CreateNew(7f, 1f, TextManager.getTextManager().GetText("BlackSmith_Name02"));
		parentPanel.AddChild(buildingButton);
		buildingButton.transform.localPosition = new UnityEngine.Vector3(12f, 7f, -1f);
		buildingButton.ToolTip = TextManager.getTextManager().GetText("BlackSmith_ToolTip02");
		buildingButton.AddEvent(MouseEventType.mouseClick, typeof(UIShowBuildingPanelEvent), new object[] { this } );

		upgradeSlots.Add(new BlackSmith_ReallyBigSword());

		seriesBuildings.Add(typeof(BlackSmith));
		seriesBuildings.Add(typeof(BlackSmith_lvl1));
		seriesBuildings.Add(typeof(BlackSmith_lvl3));
	}

	protected override void SetupSlots()
	{
		base.SetupSlots();
		// Five slots are added here and five types are listed below, just as level 1 paired three
		// slots with three types.
		slots.Add(new BuildingSlot());
		slots.Add(new BuildingSlot());
		slots.Add(new BuildingSlot());
		slots.Add(new EmptySlot());
		slots.Add(new EmptySlot());

		// The bear mace and badge, level 1's upgrade slots, come first and fourth in the type
		// list.
		slotTypes.Add(typeof(BlackSmith_BearMace));
		slotTypes.Add(typeof(BlackSmith_Sword));
		slotTypes.Add(typeof(BlackSmith_Shield));
		slotTypes.Add(typeof(BlackSmith_Badge));
		slotTypes.Add(typeof(BlackSmith_Whistle));
	}

	protected override void CreateBuildingPanel()
	{
		foreach(Type quest in KingdomManager.questManager.CompleteQuests)
			if(quest == typeof(BlacksmithQuest3))
				canUpgrade = true;

		buildingPanel = BuildingBasePanel.CreateNew(this);
	}

	public override void Upgrade()
	{
		base.Upgrade();

		EventManager.AddEvent(new BuildingSpawnEvent(typeof(BlackSmith_lvl3)));
	}
}
