/*
 * Judges victory quests from recorded dungeon runs. On entering Selling, it counts the escaped
 * victories, from the quest's dungeons and from unattached runs, that fit the quest's race and
 * class filters. Each qualifying run lowers its dungeon's required count by one.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class VictoryQuestHandler : QuestHandlerBase {
	private VictoryQuestBase myQuest;

	public VictoryQuestHandler(VictoryQuestBase _parentQuest):base(_parentQuest) {
		typeList.Add(typeof(SetStateEvent));
		typeList.Add(typeof(DungeonVictoryEvent));
		myQuest=_parentQuest;
	}

	public virtual void ProcessGameEvent(SetStateEvent _event) {
		if(_event.newState==KingdomState.Selling) {
			bool win = true;
			// Copies the quest's per-dungeon counts so the quest's own dictionary is never
			// decremented. A single Dungeon requires one run.
			Dictionary<Type, int> requiredDungeonLeft = new Dictionary<Type, int>(myQuest.DungeonList);
			if(parentQuest.Dungeon!=null) {
				requiredDungeonLeft.Add(myQuest.Dungeon, 1);
			}
			List<DungeonRunSaveData> foundData = new List<DungeonRunSaveData>();
			foreach(DungeonBuildingBase dungeon in KingdomManager.kingdom.Dungeons) {
				if(requiredDungeonLeft.ContainsKey(dungeon.Dungeon.GetType())) {
					foundData.AddRange(dungeon.DungeonRuns);
				}
			}
			foreach(DungeonRunSaveData run in KingdomManager.kingdom.UnattachedRuns) {
				if(run.DungeonType.Type!=null &&requiredDungeonLeft.ContainsKey(run.DungeonType.Type)) {
					foundData.Add(run);
				}
			}
			List<Type> classList = new List<Type>();
			foreach(DungeonRunSaveData saveData in foundData) {
				if(saveData.Victory && saveData.Escape) {
					bool raceFound=true;
					bool classFound=true;
					// An empty race or class list accepts any run.
					if(parentQuest.raceList.Count>0) {
						raceFound=false;
						if(parentQuest.raceList.Contains(saveData.Race.Type)) {
							raceFound=true;
						}
					}
					if(parentQuest.classList.Count>0) {
						classFound=false;
						if(parentQuest.classList.Contains(saveData.Class.Type)) {
							classFound=true;
						}
					}
					if(raceFound&&classFound) {
						requiredDungeonLeft[saveData.DungeonType.Type]--;
						// Distinct classes are tracked for minClassCount.
						if(!classList.Contains(saveData.Class.Type)) {
							classList.Add(saveData.Class.Type);
						}
					}
				}
			}
			bool anyFound = false;
			// Normally every dungeon must reach zero. With anyOneDungeon, one is enough. For
			// example, with {A:2}, Fighter and Wizard runs bring A to 0, but a minClassCount of 3
			// still fails.
			foreach(Type t in requiredDungeonLeft.Keys) {
				if(requiredDungeonLeft[t]>0) {
					win=false;
				}
				else {
					anyFound = true;
				}
			}
			if(myQuest.anyOneDungeon && anyFound) {
				win=true;
			}
			if(classList.Count<myQuest.minClassCount) {
				win =false;
			}
			if(win) {
				parentQuest.Complete=true;
			}
		}
	}

	public virtual void ProcessGameEvent(DungeonVictoryEvent _event) {
		// Completes on a victory only when the quest lists no dungeons and has no single Dungeon.
		Dictionary<Type, int> requiredDungeonLeft = new Dictionary<Type, int>(((VictoryQuestBase)parentQuest).DungeonList);
		if(parentQuest.Dungeon != null && !parentQuest.Complete) {
			requiredDungeonLeft.Add(parentQuest.Dungeon, 1);
		}
		if(requiredDungeonLeft.Keys.Count==0 && !parentQuest.Complete) {
			parentQuest.Complete=true;
		}
	}
}
