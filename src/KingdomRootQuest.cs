/*
 * Sets up the hidden root quest whose completion events lay out a new kingdom. It demolishes the
 * tutorial dungeon building, spawns the starting town buildings and dungeon buildings, and sets
 * gold to 150. It also adds the opening quests and the start and tutorial puzzle sets. No
 * questHandlerType is set, so AddHandler registers no handler for this quest.
 */
using UnityEngine;

// Fire All Quests You Want To Start Kingdom With
public class KingdomRootQuest : QuestBase {

	public KingdomRootQuest() : base() {
		// Remove tutorial building
		AddCompletionEvent(typeof(DungeonBuildingDemolishEvent), new object[] {typeof(TutorialDungeon01_Building)});

		// Spawn initial buildings
		AddCompletionEvent(typeof(BuildingSpawnEvent), new object[] {typeof(PotionBuilding)});
		// Each BuildingSpawnEvent receives a one-element argument array that holds the building
		// type to spawn.
		AddCompletionEvent(typeof(BuildingSpawnEvent), new object[] {typeof(AdventurersGuild_lvl1)});
		AddCompletionEvent(typeof(BuildingSpawnEvent), new object[] {typeof(Tavern)});
		AddCompletionEvent(typeof(BuildingSpawnEvent), new object[] {typeof(WizardsTower_lvl0)});
		AddCompletionEvent(typeof(BuildingSpawnEvent), new object[] {typeof(ThiefDen_lvl0)});
		AddCompletionEvent(typeof(BuildingSpawnEvent), new object[] {typeof(Church_lvl0)});
		AddCompletionEvent(typeof(BuildingSpawnEvent), new object[] {typeof(HumanHome_lvl1)});
		AddCompletionEvent(typeof(BuildingSpawnEvent), new object[] {typeof(MapRose)});

		// Set Initial Resources
		AddCompletionEvent(typeof(SetKingdomGoldEvent), new object[] {150});

		// Spawn Dungeons
		AddCompletionEvent(typeof(DungeonBuildingSpawnEvent), new object[] {typeof(StartingDungeon01_Building)});
		AddCompletionEvent(typeof(DungeonBuildingSpawnEvent), new object[] {typeof(StartingDungeon02_Building)});
		AddCompletionEvent(typeof(DungeonBuildingSpawnEvent), new object[] {typeof(StartingDungeon03_Building)});

		// Add quests
		AddCompletionEvent(typeof(QuestAddEvent), new object[] {typeof(UnlockRacesQuest)});
		AddCompletionEvent(typeof(QuestAddEvent), new object[] {typeof(TaxidermistQuest)});
		AddCompletionEvent(typeof(QuestAddEvent), new object[] {typeof(CityExpansionQuest)});
		AddCompletionEvent(typeof(QuestAddEvent), new object[] {typeof(BlacksmithQuest)});
		// ExplorerGuild is spawned in the middle of the quest additions; DoCompletion queues every
		// event in the order it was listed here.
		AddCompletionEvent(typeof(BuildingSpawnEvent), new object[] {typeof(ExplorerGuild)});

		// Puzzle 
		AddCompletionEvent(typeof(AddPuzzleEvent), new object[] {typeof(StartPuzzles)});
		AddCompletionEvent(typeof(AddPuzzleEvent), new object[] {typeof(TutorialPuzzles)});

		AddCompletionEvent(typeof(DungeonBuildingSpawnEvent), new object[] {typeof(TestDungeon_Building)});
		// Setting the flags after the events is safe, because nothing in this constructor or the
		// base constructor reads them.
		active  = true;
		hidden = true;
		name = "KingdomRoot";
		description = "---";
	}
	
}
