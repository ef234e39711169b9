/*
 * The tutorial stage of the guild, which cannot be upgraded. A click on its button queues a
 * UIShowBuildingHelpEvent rather than the building panel event the other guild levels use. Its
 * ShowHelpPanel override opens the guild tutorial help panel. It unlocks only the tutorial fighter
 * class.
 */
using UnityEngine;

public class AdventurersGuild_Tutorial : BuildingBase{

	// Constructor
	public AdventurersGuild_Tutorial() : base(KingdomManager.interfaceManager.KingdomPanel){

		canUpgrade = false;
		upgradeCost = 150;
		
		name = "AdventurersGuildTutorial";
		string texture = "textures/Buildings/AdventurersGuild_Tutorial";

		buildingButton = TextButton.CreateNew(7,1,TextManager.getTextManager().GetText("AdventurersGuild_Name00"));
		parentPanel.AddChild(buildingButton);
		buildingButton.gameObject.transform.localPosition = new Vector3(12f,17f,-1f);
		buildingButton.ToolTip = TextManager.getTextManager().GetText("AdventurersGuild_ToolTip00");
		buildingButton.AddEvent(MouseEventType.mouseClick,typeof(UIShowBuildingHelpEvent),new object[]{this});
		
		// Unlock class
		classTypes.Add(typeof(ClassTutorialFighter));
		
		// Names every other member of the guild family, lvl0 through lvl3, but not this building
		// itself.
		seriesBuildings.Add(typeof(AdventurersGuild_lvl0));
		seriesBuildings.Add(typeof(AdventurersGuild_lvl1));
		seriesBuildings.Add(typeof(AdventurersGuild_lvl2));
		seriesBuildings.Add(typeof(AdventurersGuild_lvl3));
	}
	
	// Create your Building Panel. may not need a new class depending on the building.
	protected override void CreateBuildingPanel(){	
		buildingPanel = BuildingBasePanel.CreateNew(this);
	}
	
	public override void ShowHelpPanel(){
		Help_AdventurersGuild_TutorialPanel.CreateNew();
	}
	
}
