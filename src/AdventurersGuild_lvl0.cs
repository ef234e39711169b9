/*
 * The first buildable guild level, upgradable for 150, with a glowing button. Upgrading runs the
 * base upgrade and then queues a spawn of AdventurersGuild_lvl1. It unlocks no class itself; its
 * single upgrade slot shows ClassFighter, the class AdventurersGuild_lvl1 puts in its classTypes.
 */
using UnityEngine;

public class AdventurersGuild_lvl0 : BuildingBase
{	
	// Constructor
	public AdventurersGuild_lvl0() : base(KingdomManager.interfaceManager.KingdomPanel){
		
		canUpgrade = true;
		upgradeCost = 150;
		
		name = "AdventurersGuild00";
		string texture = "textures/Buildings/AdventurersGuild_lvl1";
		
		buildingButton = TextButton.CreateNew(7,1,TextManager.getTextManager().GetText("AdventurersGuild_Name00_2"));
		parentPanel.AddChild(buildingButton);
		buildingButton.gameObject.transform.localPosition = new Vector3(12f,17f,-1f);
		buildingButton.ToolTip = TextManager.getTextManager().GetText("AdventurersGuild_ToolTip00_2");
		buildingButton.AddEvent(MouseEventType.mouseClick,typeof(UIShowBuildingPanelEvent),new object[]{this});
		// Only this level turns the glow on; none of the later guild levels call SetGlow.
		buildingButton.SetGlow(true);

		// Unlock class
		possibleClassTypes.Add(typeof(ClassFighter));
		possibleClassTypes.Add(typeof(ClassBerserker));
		possibleClassTypes.Add(typeof(ClassWarlord));

		upgradeSlots.Add(new ClassSlot_Base(typeof(ClassFighter)));

		seriesBuildings.Add(typeof(AdventurersGuild_lvl1));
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
		
		// Spawn lvl1 since this is built
		EventManager.AddEvent(new BuildingSpawnEvent(typeof(AdventurersGuild_lvl1)));
	}
}
