/*
 * The third guild level, upgradable for 2000, which unlocks Fighter and Berserker and makes
 * lockerable items saleable. Its slot setup adds three locker slots, the first filled with a
 * SpoonItem, and queues an event offering the PuristAccolade. Upgrading runs the base upgrade and
 * then queues two spawns: AdventurersGuild_lvl3 and Backpack_Building.
 */
using UnityEngine;
using System.Collections.Generic;

public class AdventurersGuild_lvl2 : BuildingBase
{
	
	// Constructor
	public AdventurersGuild_lvl2() : base(KingdomManager.interfaceManager.KingdomPanel){
		
		canUpgrade = true;
		upgradeCost = 2000;
		
		name = "AdventurersGuild02";
		string texture = "textures/Buildings/AdventurersGuild_lvl2";
		
		List<Vector3> points = new List<Vector3>();
		
		// The same nine-point clockwise outline that AdventurersGuild_Demo and
		// AdventurersGuild_lvl3 use, spanning x 0.1 to 3 and y 0 to 2.8.
		points.Add(new Vector3(.1f,.6f,0f));
		points.Add(new Vector3(.1f,1.7f,0f));
		points.Add(new Vector3(1.0f,2.3f,0f));
		points.Add(new Vector3(1.0f,2.5f,0f));
		points.Add(new Vector3(1.5f,2.4f,0f));
		points.Add(new Vector3(2.5f,2.8f,0f));
		points.Add(new Vector3(3f,2.0f,0f));
		points.Add(new Vector3(3f,1.0f,0f));
		points.Add(new Vector3(1.1f,0f,0f));
		
		Mesh spriteMesh = SpriteLoader.GetSpriteLoader().CreateClockwisePlane(points);

		buildingButton = TextButton.CreateNew(7,1,TextManager.getTextManager().GetText("AdventurersGuild_Name02"));
		parentPanel.AddChild(buildingButton);
		buildingButton.gameObject.transform.localPosition = new Vector3(12f,17f,-1f);
		buildingButton.ToolTip = TextManager.getTextManager().GetText("AdventurersGuild_ToolTip02");
		buildingButton.AddEvent(MouseEventType.mouseClick,typeof(UIShowBuildingPanelEvent),new object[]{this});
		
		// Unlock class
		classTypes.Add(typeof(ClassFighter));
		classTypes.Add(typeof(ClassBerserker));
		
		possibleClassTypes.Add(typeof(ClassFighter));
		possibleClassTypes.Add(typeof(ClassBerserker));
		possibleClassTypes.Add(typeof(ClassWarlord));
		
		upgradeSlots.Add(new ClassSlot_Base(typeof(ClassWarlord)));
		upgradeSlots.Add(new LockerSlot_meta());

		// From this level on, the guild sets salesInteractionTypes to the Lockerable flag, the
		// same flag Backpack_Building tests when it fills its slots.
		salesInteractionTypes = InventoryItemType.Lockerable;

		enemyTypes.Add(typeof(MeatMan));
		enemyTypes.Add(typeof(Zombie));
		enemyTypes.Add(typeof(Goblin));
		enemyTypes.Add(typeof(Warlock));
		enemyTypes.Add(typeof(Wraith));

		bossTypes.Add(typeof(ZombieBoss));
		bossTypes.Add(typeof(GoblinBoss));
		bossTypes.Add(typeof(WarlockBoss));
		bossTypes.Add(typeof(WraithBoss));

		seriesBuildings.Add(typeof(AdventurersGuild_lvl0));
		seriesBuildings.Add(typeof(AdventurersGuild_lvl1));
		seriesBuildings.Add(typeof(AdventurersGuild_lvl3));
		seriesBuildings.Add(typeof(AdventurersGuild_Tutorial));
	}
	
	// Setup slots
	protected override void SetupSlots(){
		// base.SetupSlots runs before the three locker slots are appended, so they come after any
		// slots the base adds.
		base.SetupSlots();
		
		slots.Add(new LockerSlot(new SpoonItem()));
		
		slots.Add(new LockerSlot());
		slots.Add(new LockerSlot());
		
		// This event is queued every time slots are set up for this building; Alchemist_lvl1
		// queues the same accolade.
		EventManager.AddEvent(new AccoladeAvailableEvent(new PuristAccolade()));
	}
	
	// Create your Building Panel. may not need a new class depending on the building.
	protected override void CreateBuildingPanel(){	
		buildingPanel = BuildingBasePanel.CreateNew(this);
	}
	
	public override void Upgrade(){
		base.Upgrade();
		
		// Spawn adventurersGuild_lvl3 since this is built
		EventManager.AddEvent(new BuildingSpawnEvent(typeof(AdventurersGuild_lvl3)));
		
		//Spawn backpack building since this is built
		EventManager.AddEvent(new BuildingSpawnEvent(typeof(Backpack_Building)));
	}
}
