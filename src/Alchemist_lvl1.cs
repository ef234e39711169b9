/*
 * The second alchemist level, upgradable for 1200, whose overlay offers race and class pairs
 * unlocked by completed quests. SetStateOverlay rebuilds those pairs before calling the base, so a
 * quest finished since the last state change shows up on the next one. Slot setup adds a building
 * slot and an empty slot, lists the Alchemist level's two seals as slot types and queues the
 * PuristAccolade event. Upgrading queues a spawn of Alchemist_lvl2.
 */
using UnityEngine;

public class Alchemist_lvl1 : BuildingBase{
	
	// Constructor
	public Alchemist_lvl1() : base(KingdomManager.interfaceManager.KingdomPanel){
		
		canUpgrade = true;
		upgradeCost = 1200;
		
		name = "Alchemist01";
		string texture = "textures/Buildings/AdventurersGuild_lvl1";
		
		buildingButton = TextButton.CreateNew(7,1,TextManager.getTextManager().GetText("Alchemist_Name01"));
		parentPanel.AddChild(buildingButton);
		buildingButton.gameObject.transform.localPosition = new Vector3(1f,4f,-1f);
		buildingButton.ToolTip = TextManager.getTextManager().GetText("Alchemist_ToolTip01");
		buildingButton.AddEvent(MouseEventType.mouseClick,typeof(UIShowBuildingPanelEvent),new object[]{this});

		

		// Add some upgrade slots (seals)
		upgradeSlots.Add(new Alchemist_TranslocationSeal());
		

		seriesBuildings.Add(typeof(Alchemist));
		seriesBuildings.Add(typeof(Alchemist_lvl2));
		
	}
	
	// Unlock race and class pairs for the completed quests
	protected override void SetupRaceClassOverlayButtons(){
				
		// Clearing first makes each call rebuild the pairs from the current completed quests,
		// instead of adding to pairs from an earlier call.
		raceClassTypes.Clear();
		
		// Each completed quest is checked against all three quest types. A quest that matches none
		// adds nothing, and an empty list leaves raceClassTypes empty before the base runs.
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
		base.SetupSlots();
		
		slots.Add(new BuildingSlot());
		slots.Add(new EmptySlot());

		slotTypes.Add(typeof(Alchemist_CompressionSeal));
		slotTypes.Add(typeof(Alchemist_TransmutationSeal));
		
		EventManager.AddEvent(new AccoladeAvailableEvent(new PuristAccolade()));
	}
	
	// Create your Building Panel. may not need a new class depending on the building.
	protected override void CreateBuildingPanel(){	
		buildingPanel = BuildingBasePanel.CreateNew(this);
	}

	public override void Upgrade(){
		base.Upgrade();
		
		// Spawn lvl2 since this is built
		EventManager.AddEvent(new BuildingSpawnEvent(typeof(Alchemist_lvl2)));
	}
}
