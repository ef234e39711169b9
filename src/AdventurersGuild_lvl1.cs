/*
 * The second guild level, upgradable for 1000. It unlocks ClassFighter and offers four enemy
 * kinds, and upgrading runs the base upgrade then queues a spawn of AdventurersGuild_lvl2.
 */
using UnityEngine;

public class AdventurersGuild_lvl1 : BuildingBase
{
	// Constructor
	public AdventurersGuild_lvl1() : base(KingdomManager.interfaceManager.KingdomPanel){
		
		canUpgrade = true;
		upgradeCost = 1000;
		
		name = "AdventurersGuild01";
		string texture = "textures/Buildings/AdventurersGuild_lvl1";
		
		buildingButton = TextButton.CreateNew(7,1,TextManager.getTextManager().GetText("AdventurersGuild_Name01"));
		parentPanel.AddChild(buildingButton);
		buildingButton.gameObject.transform.localPosition = new Vector3(12f,17f,-1f);
		buildingButton.ToolTip = TextManager.getTextManager().GetText("AdventurersGuild_ToolTip01");
		buildingButton.AddEvent(MouseEventType.mouseClick,typeof(UIShowBuildingPanelEvent),new object[]{this});
		
		// Unlock class
		classTypes.Add(typeof(ClassFighter));
		
		possibleClassTypes.Add(typeof(ClassFighter));
		possibleClassTypes.Add(typeof(ClassBerserker));
		possibleClassTypes.Add(typeof(ClassWarlord));
		
		// Each level's class upgrade slot previews the next level's new class. Here it is
		// Berserker, which AdventurersGuild_lvl2 adds to classTypes; likewise lvl0's Fighter slot
		// matches this level's class and lvl2's Warlord slot matches lvl3.
		upgradeSlots.Add(new ClassSlot_Base(typeof(ClassBerserker)));
		upgradeSlots.Add(new LockerSlot_meta());
		
		enemyTypes.Add(typeof(MeatMan));
		enemyTypes.Add(typeof(Zombie));
		enemyTypes.Add(typeof(Goblin));
		enemyTypes.Add(typeof(Warlock));
		
		// Only two of the four enemy kinds get a boss here; MeatMan and Zombie have none at this
		// level.
		bossTypes.Add(typeof(GoblinBoss));
		bossTypes.Add(typeof(WarlockBoss));
		
		seriesBuildings.Add(typeof(AdventurersGuild_lvl0));
		seriesBuildings.Add(typeof(AdventurersGuild_lvl2));
		seriesBuildings.Add(typeof(AdventurersGuild_lvl3));
		seriesBuildings.Add(typeof(AdventurersGuild_Tutorial));
		
	}
	
	// Create your Building Panel. may not need a new class depending on the building.
	protected override void CreateBuildingPanel(){	
		buildingPanel = BuildingBasePanel.CreateNew(this);
	}
	
	public override void Upgrade(){
		base.Upgrade();
		
		// Spawn adventurersGuild_lvl2 since this is built
		EventManager.AddEvent(new BuildingSpawnEvent(typeof(AdventurersGuild_lvl2)));
	}
}
