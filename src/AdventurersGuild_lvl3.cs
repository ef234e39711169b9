/*
 * The final guild level, which cannot be upgraded. It unlocks all three guild classes (Fighter,
 * Berserker, Warlord), a death protection glyph and lockerable sales. It offers six enemy kinds
 * but only five bosses, with none for MeatMan. Its slot setup appends six empty locker slots after
 * the base slots, and its button sits at x=12 like the other guild levels.
 */
using UnityEngine;
using System.Collections.Generic;

public class AdventurersGuild_lvl3 : BuildingBase
{	
	// Constructor
	public AdventurersGuild_lvl3() : base(KingdomManager.interfaceManager.KingdomPanel){
		
		// With canUpgrade false and no Upgrade override, this building queues no further building
		// spawn.
		canUpgrade = false;

		name = "AdventurersGuild03";
		string texture = "textures/Buildings/AdventurersGuild_lvl2";
		
		List<Vector3> points = new List<Vector3>();
		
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

		buildingButton = TextButton.CreateNew(7,1,TextManager.getTextManager().GetText("AdventurersGuild_Name03"));
		parentPanel.AddChild(buildingButton);
		buildingButton.gameObject.transform.localPosition = new Vector3(12f,17f,-1f);
		buildingButton.ToolTip = TextManager.getTextManager().GetText("AdventurersGuild_ToolTip03");
		buildingButton.AddEvent(MouseEventType.mouseClick,typeof(UIShowBuildingPanelEvent),new object[]{this});
		
		// Unlock class
		classTypes.Add(typeof(ClassFighter));
		classTypes.Add(typeof(ClassBerserker));
		classTypes.Add(typeof(ClassWarlord));
		
		possibleClassTypes.Add(typeof(ClassFighter));
		possibleClassTypes.Add(typeof(ClassBerserker));
		possibleClassTypes.Add(typeof(ClassWarlord));
		
		glyphTypes.Add(typeof(DeathProtectionGlyph));
		
		salesInteractionTypes = InventoryItemType.Lockerable;
		
		enemyTypes.Add(typeof(MeatMan));
		enemyTypes.Add(typeof(Zombie));
		enemyTypes.Add(typeof(Goblin));
		enemyTypes.Add(typeof(Warlock));
		enemyTypes.Add(typeof(Wraith));
		enemyTypes.Add(typeof(GooBlob));
		
		bossTypes.Add(typeof(ZombieBoss));
		bossTypes.Add(typeof(GoblinBoss));
		bossTypes.Add(typeof(WarlockBoss));
		bossTypes.Add(typeof(WraithBoss));
		bossTypes.Add(typeof(GooBlobBoss));

		// Lists every other guild building, including the tutorial, but not the demo or itself.
		seriesBuildings.Add(typeof(AdventurersGuild_lvl0));
		seriesBuildings.Add(typeof(AdventurersGuild_lvl1));
		seriesBuildings.Add(typeof(AdventurersGuild_lvl2));
		seriesBuildings.Add(typeof(AdventurersGuild_Tutorial));	
	}
	
	protected override void SetupSlots(){
		base.SetupSlots();
		
		// Six lockers here against three at lvl2, and none of them is pre-filled.
		slots.Add(new LockerSlot());
		slots.Add(new LockerSlot());
		slots.Add(new LockerSlot());
		slots.Add(new LockerSlot());
		slots.Add(new LockerSlot());
		slots.Add(new LockerSlot());
	}
	
	// Create your Building Panel. may not need a new class depending on the building.
	protected override void CreateBuildingPanel(){	
		buildingPanel = BuildingBasePanel.CreateNew(this);
	}
	
}
