/*
 * A fixed guild that cannot be upgraded. It places a button on the kingdom panel, and a click
 * queues a UIShowBuildingPanelEvent carrying this building. It unlocks Fighter and Berserker, a
 * death protection glyph and lockerable sales, and offers six enemy kinds, each with its matching
 * boss. It matches AdventurersGuild_lvl3 in outline, text keys and internal name, but puts its
 * button at x=1 instead of 12, leaves out Warlord, adds MeatManBoss and lists no series buildings.
 */
using UnityEngine;
using System.Collections.Generic;

public class AdventurersGuild_Demo : BuildingBase{

	// Constructor
	public AdventurersGuild_Demo() : base(KingdomManager.interfaceManager.KingdomPanel){

		canUpgrade = false;

		name = "AdventurersGuild03";
		string texture = "textures/Buildings/AdventurersGuild_lvl2";

		List<Vector3> points = new List<Vector3>();
		
		// The nine points run up the left edge, over the roof, down the right edge and back to the
		// bottom. With y pointing up, that order is clockwise, and the outline spans x 0.1 to 3
		// and y 0 to 2.8.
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
		buildingButton.gameObject.transform.localPosition = new Vector3(1f,17f,-1f);
		buildingButton.ToolTip = TextManager.getTextManager().GetText("AdventurersGuild_ToolTip03");
		buildingButton.AddEvent(MouseEventType.mouseClick,typeof(UIShowBuildingPanelEvent),new object[]{this});
		
		// Unlock class
		classTypes.Add(typeof(ClassFighter));
		classTypes.Add(typeof(ClassBerserker));

		possibleClassTypes.Add(typeof(ClassFighter));
		possibleClassTypes.Add(typeof(ClassBerserker));

		glyphTypes.Add(typeof(DeathProtectionGlyph));

		salesInteractionTypes = InventoryItemType.Lockerable;

		enemyTypes.Add(typeof(MeatMan));
		enemyTypes.Add(typeof(Zombie));
		enemyTypes.Add(typeof(Goblin));
		enemyTypes.Add(typeof(Warlock));
		enemyTypes.Add(typeof(Wraith));
		enemyTypes.Add(typeof(GooBlob));

		bossTypes.Add(typeof(MeatManBoss));
		bossTypes.Add(typeof(ZombieBoss));
		bossTypes.Add(typeof(GoblinBoss));
		bossTypes.Add(typeof(WarlockBoss));
		bossTypes.Add(typeof(WraithBoss));
		bossTypes.Add(typeof(GooBlobBoss));

	}
	
	/// <summary>
	/// This adds nothing beyond the base slots, so unlike AdventurersGuild_lvl3 this building has
	/// no locker slots of its own.
	/// </summary>
	protected override void SetupSlots(){
		base.SetupSlots();
	}
	
	// Create your Building Panel. may not need a new class depending on the building.
	protected override void CreateBuildingPanel(){	
		buildingPanel = BuildingBasePanel.CreateNew(this);
	}

	
}
