/*
 * The final alchemist level, which cannot be upgraded. It uses the same quest-driven race and
 * class pairs as Alchemist_lvl1 and the same rebuild-before-base overlay step. Its slot setup adds
 * two building slots and an empty slot and lists all three seals as slot types, translocation
 * being the upgrade slot Alchemist_lvl1 offered. Unlike Alchemist_lvl1, it queues no accolade
 * event.
 */
using UnityEngine;

public class Alchemist_lvl2 : BuildingBase{
	
	// Constructor
	public Alchemist_lvl2() : base(KingdomManager.interfaceManager.KingdomPanel){
		
		canUpgrade = false;
		upgradeCost = 100;
		
		name = "Alchemist02";
		string texture = "textures/Buildings/AdventurersGuild_lvl1";
		
		buildingButton = TextButton.CreateNew(7,1,TextManager.getTextManager().GetText("Alchemist_Name02"));
		parentPanel.AddChild(buildingButton);
		buildingButton.gameObject.transform.localPosition = new Vector3(1f,4f,-1f);
		buildingButton.ToolTip = TextManager.getTextManager().GetText("Alchemist_ToolTip02");
		buildingButton.AddEvent(MouseEventType.mouseClick,typeof(UIShowBuildingPanelEvent),new object[]{this});

		seriesBuildings.Add(typeof(Alchemist));
		seriesBuildings.Add(typeof(Alchemist_lvl1));

	}

	// Unlock race and class pairs for the completed quests
	protected override void SetupRaceClassOverlayButtons(){
				
		raceClassTypes.Clear();
		
		// For example, if CompleteQuests holds VampireClassQuest and GorgonClassQuest, the vampire
		// and gorgon pairs are added and the half-dragon pair is left out.
		foreach(System.Type questType in KingdomManager.questManager.CompleteQuests){
			if(questType == typeof(HalfDragonQuest)){
				raceClassTypes.Add(typeof(RaceHalfDragon),typeof(ClassHalfDragon));
			}
			if(questType == typeof(VampireClassQuest)){
				raceClassTypes.Add(typeof(RaceVampire),typeof(ClassVampire));
			}
			if(questType == typeof(GorgonClassQuest)){
				raceClassTypes.Add(typeof(RaceGorgon),typeof(ClassGorgon));
			}
		}
		
		base.SetupRaceClassOverlayButtons();
	}
	
	public override void SetStateOverlay(KingdomState kingdomStates){
		SetupRaceClassOverlayButtons();
		base.SetStateOverlay(kingdomStates);
	}
	
	// Setup slots
	protected override void SetupSlots(){
		// The base slots are set up first, then one more building slot than Alchemist_lvl1 has,
		// then the empty slot.
		base.SetupSlots();
		
		slots.Add(new BuildingSlot());
		slots.Add(new BuildingSlot());
		slots.Add(new EmptySlot());

		slotTypes.Add(typeof(Alchemist_CompressionSeal));
		slotTypes.Add(typeof(Alchemist_TransmutationSeal));
		slotTypes.Add(typeof(Alchemist_TranslocationSeal));
	}
	
	// Create your Building Panel. may not need a new class depending on the building.
	protected override void CreateBuildingPanel(){	
		buildingPanel = BuildingBasePanel.CreateNew(this);
	}
	
}
