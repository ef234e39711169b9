/*
 * Routes quest events to the QuestManager. It adds quests, completes them, places quest objects in
 * the dungeon grid and rerolls the random quest. When the kingdom enters the Selling state, a
 * ProcessQuestsEvent is queued. That event queues a QuestCompleteEvent for every quest already
 * flagged Complete, and this is how per-quest handlers that only set Complete get their rewards.
 * Completions move the quest type into CompleteQuests, demolish its building, record a save event
 * and, unless a save is being replayed, queue a kingdom save.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class QuestHandler : GameEventHandler {
	private QuestManager manager;

	public QuestHandler(QuestManager _manager):base(10) {
		manager = _manager;
		typeList.Add(typeof(SetStateEvent));
		typeList.Add (typeof(SetQuestStatusEvent));
		typeList.Add (typeof(SetQuestSelectionEvent));
		typeList.Add(typeof(QuestAddEvent));
		typeList.Add(typeof(QuestUpdateEvent));
		typeList.Add(typeof(ProcessQuestsEvent));
		typeList.Add(typeof(QuestCompleteEvent));
		typeList.Add(typeof(QuestCompleteWithoutRewardEvent));
		typeList.Add(typeof(QuestTriggerSpawnEvent));
		typeList.Add(typeof(QuestInteractionSpawnEvent));
		typeList.Add(typeof(QuestInteractionRemoveEvent));
		typeList.Add(typeof(AccoladeAvailableEvent));
		typeList.Add(typeof(ResetRandomQuestEvent));
	}

	public virtual void ProcessGameEvent(SetStateEvent _event) {
		if (_event.newState == KingdomState.Selling) {
			EventManager.AddEvent(new ProcessQuestsEvent());
		}
	}

	public virtual void ProcessGameEvent(SetQuestStatusEvent _event){
		_event.quest.Active = _event.status;
	}

	public virtual void ProcessGameEvent(SetQuestSelectionEvent _event){
		_event.quest.Selected = _event.status;
	}

	public virtual void ProcessGameEvent(QuestAddEvent _event) {
		bool isNew = true;
		// A quest type that failed to resolve is ignored.
		if(_event.questType.Type==null) {
			return;
		}
		// A type that is already active or already completed is never added a second time, so
		// replaying the same QuestAddEvent is harmless.
		foreach(QuestBase quest in manager.CurrentQuests) {
			if (quest.GetType()==_event.questType.Type) {
				isNew=false;
			}
		}
		foreach(Type t in manager.CompleteQuests) {
			if(t ==_event.questType.Type) {
				isNew=false;
			}
		}
		if(isNew){
			QuestBase newQuest=(QuestBase)InstanceBuilder.Build(_event.QuestType.Type);
			manager.CurrentQuests.Add(newQuest);
			// The new quest's handler is attached before any toast or building refers to it.
			newQuest.AddHandler();
			// No toast or new-quests badge while a save is being replayed, so restored quests appear silently.
			if(!InfoCarrier.GetInfoCarrier().IsLoading) {
				newQuest.DoAdditionToast();
				InfoCarrier.GetInfoCarrier().NewQuests = true;
			}
			if(!newQuest.Hidden) {
				Vector3 loc = new Vector3(newQuest.BuildingPos.x,newQuest.BuildingPos.y, -.1f);
				QuestBuildingBase questBuilding = new QuestBuildingBase(newQuest,loc);
				questBuilding.SetupQuestBuilding();
			}
			// Only quests that were actually added are recorded for saving.
			KingdomManager.AddSaveEvent(_event);
		}
	}

	public virtual void ProcessGameEvent(QuestUpdateEvent _event) {
		manager.SetupQuestsAfterDungeonRun();
	}

	public virtual void ProcessGameEvent(ProcessQuestsEvent _event) {
		foreach (QuestBase quest in manager.CurrentQuests) {
			if (quest.Complete) {
				EventManager.AddEvent(new QuestCompleteEvent(quest.GetType()));
			}
		}
		// Queued at the end so the panels refresh after every QuestCompleteEvent queued above.
		EventManager.AddEventAtEndOfQueue(new RefreshKingdomPanelsEvent());
	}

	public virtual void ProcessGameEvent(QuestCompleteEvent _event) {
		QuestBase quest = null;
		// The loop doesn't break, so if several quests share a type, the last one wins.
		foreach (QuestBase q in manager.CurrentQuests) {
			if (q.GetType()==_event.questType.Type) {
				quest = q;
			}
		}
		if(quest != null) {
			quest.DoCompletion();
			// A RandomQuest pays out but stays in CurrentQuests and is never marked as completed.
			// This lets ResetRandomQuestEvent reroll it later.
			if(_event.questType.Type != typeof(RandomQuest)) {
				manager.CurrentQuests.Remove(quest);
				manager.CompleteQuests.Add(_event.questType.Type);
				if(quest.QuestBuilding != null) {
					quest.QuestBuilding.Demolish();
				}
				KingdomManager.AddSaveEvent(_event);
			}
			if(!InfoCarrier.GetInfoCarrier().IsLoading) {
				EventManager.AddEventAtEndOfQueue(new SaveKingdomEvent(InfoCarrier.GetInfoCarrier().SaveData.ProfileName));
			}
		}
	}

	/// <summary>
	/// Same as QuestCompleteEvent but skips DoCompletion, so no reward is given, and it has no
	/// RandomQuest exception.
	/// </summary>
	public virtual void ProcessGameEvent(QuestCompleteWithoutRewardEvent _event) {
		QuestBase quest = null;
		foreach (QuestBase q in manager.CurrentQuests) {
			if (q.GetType()==_event.questType.Type) {
				quest = q;
			}
		}
		if(quest!=null) {
			manager.CurrentQuests.Remove(quest);
			manager.CompleteQuests.Add(_event.questType.Type);
			if(quest.QuestBuilding!=null) {
				quest.QuestBuilding.Demolish();
			}
			KingdomManager.AddSaveEvent(_event);
			if(!InfoCarrier.GetInfoCarrier().IsLoading) {
				EventManager.AddEventAtEndOfQueue(new SaveKingdomEvent(InfoCarrier.GetInfoCarrier().SaveData.ProfileName));
			}
		}
	}

	public virtual void ProcessGameEvent(QuestTriggerSpawnEvent _event) {
		QuestTrigger trigger;
		// A non-negative spriteNum selects a sprite index. Any negative value falls back to
		// spritePath.
		if(_event.spriteNum>-1) {
			trigger = new QuestTrigger(_event.questEventType, _event.spriteNum);
		}
		else {
			trigger = new QuestTrigger(_event.questEventType, _event.spritePath);
		}
		// A gridX of -1 means a random clear cell. The chosen cell is written back into the event.
		if(_event.gridX==-1) {
			GridPos pos = GameManager.gridManager.CurrentGrid.GetRandomClearGridPos();
			_event.gridX=pos.x;
			_event.gridY=pos.y;
		}
		trigger.PlaceInGrid(_event.parentLevel, _event.gridX,_event.gridY);
	}

	public virtual void ProcessGameEvent(QuestInteractionSpawnEvent _event) {
		QuestInteraction interaction;
		if(_event.spriteNum>-1) {
			interaction = new QuestInteraction(_event.questEventType, _event.spriteNum, _event.description, _event.verb);
		}
		else {
			interaction = new QuestInteraction(_event.questEventType, _event.spritePath, _event.description, _event.verb);
		}
		if(_event.gridX==-1) {
			GridPos pos = GameManager.gridManager.CurrentGrid.GetRandomClearGridPos();
			_event.gridX=pos.x;
			_event.gridY=pos.y;
		}
		interaction.PlaceInGrid(_event.parentLevel, _event.gridX,_event.gridY);
	}

	public virtual void ProcessGameEvent(QuestInteractionRemoveEvent _event) {
		GameManager.gridManager.CurrentGrid.RemovePickup(_event.quest.gridX, _event.quest.gridY, _event.quest);
		// The MoveEvent at the freed cell lets move-driven handlers react to the cell's new
		// contents.
		EventManager.AddEvent(new MoveEvent(_event.quest.gridX,_event.quest.gridY));
		_event.quest.Kill();
	}

	public virtual void ProcessGameEvent(AccoladeAvailableEvent _event) {
		// The flag is ORed in, so making an accolade available twice changes nothing.
		KingdomManager.kingdom.AvailableAccolades=(_event.accolade.FlagEnum|KingdomManager.kingdom.AvailableAccolades);
	}

	public virtual void ProcessGameEvent(ResetRandomQuestEvent _event) {
		RandomQuest quest = null;
		foreach (QuestBase q in KingdomManager.questManager.CurrentQuests) {
			if (q.GetType()==typeof(RandomQuest)) {
				quest = (RandomQuest)q;
				break;
			}
		}
		if(quest==null) {
			return;
		}
		// Rerolls only when the quest asks for it, has been completed, or the event forces it.
		// Clearing both flags first keeps the same quest from being rerolled again.
		if(quest.shouldReset||quest.Complete||_event.forceReroll) {
			quest.shouldReset=false;
			quest.Complete=false;
			List<AccoladeBase> accoladeList = new List<AccoladeBase>(KingdomObject.GetFullAccoladeList());
			List<Type> classList = new List<Type>();
			// Candidate classes come from every building. A class listed by several buildings
			// appears more than once, which raises its chance of being picked.
			foreach(BuildingBase building in KingdomManager.kingdom.Buildings) {
				classList.AddRange(building.ClassTypes);
				classList.AddRange(building.RaceClassTypes.Values);
			}
			List<Type> raceList = new List<Type>();
			List<DungeonBuildingBase> juicyTargets = new List<DungeonBuildingBase>();
			// Picks the least-completed eligible dungeon. Vicious dungeons count as 70 points more
			// complete, capped at 99. For example, a normal dungeon at 40% scores 40, a Vicious
			// one at 20% scores 90, and a Vicious one at 35% scores 99, so the normal one is
			// chosen. Dungeons that tie on the lowest score are all kept as candidates.
			int bottomLine = 100;
			foreach(DungeonBuildingBase dungeon in KingdomManager.kingdom.Dungeons) {
				// The current golden-multiplier dungeon type and the two tower dungeons are never
				// targeted.
				if(InfoCarrier.GetInfoCarrier().GoldenMultiplierDungeonType.Type!=dungeon.Dungeon.GetType()&&dungeon.Dungeon.GetType()!=typeof(TowerDungeon01)&&dungeon.Dungeon.GetType()!=typeof(ViciousTowerDungeon01)) {
					int tempBottomLine = dungeon.PercentageComplete;
					if(dungeon.Dungeon.DifficultyRating==Difficulty.Vicious) {
						tempBottomLine=Mathf.Min(99,tempBottomLine+70);
					}
					if(tempBottomLine<bottomLine) {
						bottomLine=tempBottomLine;
						juicyTargets.Clear();
					}
					if(tempBottomLine==bottomLine) {
						juicyTargets.Add(dungeon);
					}
				}
			}
			// Random.Range with integer bounds excludes the upper bound, so these indices stay
			// within each list.
			DungeonBuildingBase newDungeon = juicyTargets[UnityEngine.Random.Range(0, juicyTargets.Count)];
			// The class and accolade are picked from the unfiltered lists first, as fallbacks in
			// case the filtering below empties a list.
			Type questClass = classList[UnityEngine.Random.Range(0, classList.Count)];
			Type questRace = typeof(RaceHuman);
			AccoladeBase questAccolade = accoladeList[UnityEngine.Random.Range(0, accoladeList.Count)];;
			AccoladesEnum accolades = newDungeon.AccoladeVictories;
			for(int i=0; i <accoladeList.Count; i++) {
				if((int)(accolades & accoladeList[i].FlagEnum) > 0) {
					// Removes accolades already won in the chosen dungeon. The i-- re-examines the
					// element that shifted into slot i.
					accoladeList.RemoveAt(i);
					i--;
				}
			}
			if(accoladeList.Count>0) {
				questAccolade = accoladeList[UnityEngine.Random.Range(0, accoladeList.Count)];
			}
			foreach(Type t in newDungeon.ClassVictories) {
				// List.Remove drops only the first occurrence, so a class that is listed twice
				// still survives once.
				classList.Remove(t);
			}
			if(classList.Count>0) {
				questClass=classList[UnityEngine.Random.Range(0, classList.Count)];
			}
			// Each class maps to a fixed set of candidate races. A class with no entry keeps
			// RaceHuman.
			if(questClass==typeof(ClassFighter)) {
				raceList.Add(typeof(RaceOrc));
				raceList.Add(typeof(RaceElf));
			}
			if(questClass==typeof(ClassBerserker)) {
				raceList.Add(typeof(RaceElf));
				raceList.Add(typeof(RaceGnome));
			}
			if(questClass==typeof(ClassWarlord)) {
				raceList.Add(typeof(RaceHalfling));
				raceList.Add(typeof(RaceDwarf));
			}
			if(questClass==typeof(ClassThief)) {
				raceList.Add(typeof(RaceGoblin));
			}
			if(questClass==typeof(ClassRogue)) {
				raceList.Add(typeof(RaceHalfling));
				raceList.Add(typeof(RaceGoblin));
			}
			if(questClass==typeof(ClassAssassin)) {
				raceList.Add(typeof(RaceHalfling));
				raceList.Add(typeof(RaceDwarf));
			}
			if(questClass==typeof(ClassPriest)) {
				raceList.Add(typeof(RaceElf));
				raceList.Add(typeof(RaceGnome));
			}
			if(questClass==typeof(ClassMonk)) {
				raceList.Add(typeof(RaceGoblin));
				raceList.Add(typeof(RaceElf));
			}
			if(questClass==typeof(ClassPaladin)) {
				raceList.Add(typeof(RaceOrc));
				raceList.Add(typeof(RaceDwarf));
			}
			if(questClass==typeof(ClassWizard)) {
				raceList.Add(typeof(RaceHalfling));
				raceList.Add(typeof(RaceDwarf));
				raceList.Add(typeof(RaceOrc));
			}
			if(questClass==typeof(ClassSorcerer)) {
				raceList.Add(typeof(RaceDwarf));
				raceList.Add(typeof(RaceGoblin));
				raceList.Add(typeof(RaceHalfling));
			}
			if(questClass==typeof(ClassBloodmage)) {
				raceList.Add(typeof(RaceHalfling));
				raceList.Add(typeof(RaceGoblin));
			}
			if(questClass==typeof(ClassTinker)) {
				raceList.Add(typeof(RaceHuman));
				raceList.Add(typeof(RaceElf));
				raceList.Add(typeof(RaceDwarf));
				raceList.Add(typeof(RaceHalfling));
				raceList.Add(typeof(RaceGnome));
				raceList.Add(typeof(RaceOrc));
				raceList.Add(typeof(RaceGoblin));
			}
			if(questClass==typeof(ClassCrusader)) {
				raceList.Add(typeof(RaceHalfling));
				raceList.Add(typeof(RaceElf));
				raceList.Add(typeof(RaceGnome));
				raceList.Add(typeof(RaceDwarf));
			}
			if(questClass==typeof(ClassTransmuter)) {
				raceList.Add(typeof(RaceHuman));
				raceList.Add(typeof(RaceElf));
				raceList.Add(typeof(RaceDwarf));
				raceList.Add(typeof(RaceHalfling));
				raceList.Add(typeof(RaceGnome));
				raceList.Add(typeof(RaceOrc));
				raceList.Add(typeof(RaceGoblin));
			}
			if(questClass==typeof(ClassGorgon)) {
				raceList.Add(typeof(RaceGorgon));
			}
			if(questClass==typeof(ClassHalfDragon)) {
				raceList.Add(typeof(RaceHalfDragon));
			}
			if(questClass==typeof(ClassVampire)) {
				raceList.Add(typeof(RaceVampire));
			}
			if(raceList.Count>0) {
				questRace=raceList[UnityEngine.Random.Range(0, raceList.Count)];
			}
			quest.Dungeon=newDungeon.DungeonType;
			quest.classList.Clear();
			quest.classList.Add(questClass);
			quest.raceList.Clear();
			quest.raceList.Add(questRace);
			quest.Accolade=questAccolade.GetType();
		}
	}
}

/// <summary>
/// Base for handlers that belong to a single quest. It keeps that quest in parentQuest and passes
/// 20 to the base handler constructor.
/// </summary>
public class QuestHandlerBase : GameEventHandler
{	
	protected QuestBase parentQuest;

	public QuestHandlerBase(QuestBase _parentQuest):base(20) {
		parentQuest=_parentQuest;
	}
}
