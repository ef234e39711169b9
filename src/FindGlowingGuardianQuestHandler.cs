/*
 * Runs a quest in which the player either shows five prayer-bead items or survives a trial, and
 * either way converts to the Glowing Guardian god held in the god field. The start event completes
 * the quest at once or begins the trial by spawning enemies. While the trial runs, picking up gold
 * or killing an enemy of higher level than the player fails it, and the end event passes it; the
 * trialBegins flag links these handlers. After completion, the stairs handler replaces one
 * main-dungeon stairs interaction with an altar, and does so only once.
 */
using System.Collections.Generic;
using UnityEngine;

public class FindGlowingGuardianQuestHandler : QuestHandlerBase {
	
	/// <summary>
	/// True from the start of the trial until it is passed or failed; a failure clears it while the
	/// quest stays incomplete, so the next start event begins the trial again.
	/// </summary>
	private bool					trialBegins;
	/// <summary>
	/// Set once the stairs altar exists, so later trips down the stairs leave the stairs alone.
	/// </summary>
	private bool					altarSpawn;
	/// <summary>
	/// One god instance shared by the altar at (5,5), both conversion events and the stairs altar.
	/// </summary>
	private GodGlowingGuardian		god = new GodGlowingGuardian();
	
	public FindGlowingGuardianQuestHandler(QuestBase _parentQuest) : base(_parentQuest) 
	{
		// These event types match the ProcessGameEvent overloads below.
		typeList.Add(typeof(FindGlowingGuardianStartEvent));
		typeList.Add(typeof(DungeonStairsEvent));
		typeList.Add(typeof(GoldPickupEvent));
		typeList.Add(typeof(EnemyDeathEvent));
		typeList.Add(typeof(FindGlowingGuardianEndEvent));
	}
	
	public virtual void ProcessGameEvent(FindGlowingGuardianStartEvent _event) 
	{
		if(!parentQuest.Complete) {
			List<InventoryItem>		items = GameManager.player.Inventory.GetAllItems();
			int						count = 0;

			// Compares exact runtime types, so subclasses of PrayerBeadItem are not counted, and
			// each inventory entry counts once whatever it holds.
			foreach(InventoryItem i in items) {
				if(i.GetType() == typeof(PrayerBeadItem)) {
					count++;
				}
			}

			if(count >= 5) {
				// The bubble sits at the centre of the item's cell, offset by the grid's world
				// position: an item at (3,4) on a grid at (10,0) gives (13.5, 4.5).
				SpeechBubblePanel.CreateNew(		TextManager.getTextManager().GetText("Quest_FindGlowingGuardian_Passed"),
															null,
															ImageAlign.left,
															new Vector2(
																(_event.item.gridX + 0.5f) + GameManager.gridManager.CurrentGrid.transform.position.x,
																(_event.item.gridY + 0.5f)+ GameManager.gridManager.CurrentGrid.transform.position.y),
															SpeechBubbleAlign.none,
															SpeechBubbleType.speech);

				EventManager.AddEvent(new AltarSpawnEvent(GameManager.gridManager.CurrentGrid, new GridPos(5,5), god));
				
				EventManager.AddEvent(new ConvertGodEvent(typeof(GlowingGuardianHandler), god, 0));
				EventManager.AddEvent(new AnimGodDiscoveryEvent(new GridPos(_event.item.gridX,_event.item.gridY), 0.01f));
				EventManager.AddEvent(new UIRefreshPanelsEvent());
				// Setting Complete here also skips both blocks below, so a player who passes this
				// way sees no release text and starts no trial.
				parentQuest.Complete = true;
			}
		}


		if(!parentQuest.Complete) {
			SpeechBubblePanel.CreateNew(		TextManager.getTextManager().GetText("Quest_FindGlowingGuardian_Released"),
													null,
													ImageAlign.left,
													new Vector2(
														(_event.item.gridX + 0.5f) + GameManager.gridManager.CurrentGrid.transform.position.x,
														(_event.item.gridY + 0.5f)+ GameManager.gridManager.CurrentGrid.transform.position.y),
													SpeechBubbleAlign.none,
													SpeechBubbleType.speech);
		}

		// Guarded by trialBegins so that repeated start events during one trial spawn no second
		// wave.
		if(!parentQuest.Complete && !trialBegins) {
			trialBegins = true;
			GridLevel	L = GameManager.gridManager.RootDungeon.MyGrid;
			
			// Runs for i = 1, 3, 5, 7 and 9: five spawns on the root dungeon's grid, each passing
			// i as the second argument.
			for(int i = 1; i <= 9; i += 2) {
				EventManager.AddEvent(new EnemySpawnEvent(typeof(GGVampire), i, L, new GridPos(), null));
			}
		}
	}

	public virtual void ProcessGameEvent(FindGlowingGuardianEndEvent _event) 
	{
		// Ignored unless a trial is running, so an end event after a failure, or without a start,
		// does nothing.
		if(trialBegins) {
			EventManager.AddEvent(new AnimGodDiscoveryEvent(new GridPos(_event.item.gridX,_event.item.gridY), 0.01f));
			
			SpeechBubblePanel.CreateNew(		TextManager.getTextManager().GetText("Quest_FindGlowingGuardian_Passed"),
												null,
												ImageAlign.left,
												new Vector2(
													(_event.item.gridX + 0.5f) + GameManager.gridManager.CurrentGrid.transform.position.x,
													(_event.item.gridY + 0.5f)+ GameManager.gridManager.CurrentGrid.transform.position.y),
												SpeechBubbleAlign.none,
												SpeechBubbleType.speech);

			EventManager.AddEvent(new ConvertGodEvent(typeof(GlowingGuardianHandler), god, 0));
			EventManager.AddEvent(new FloorAddEvent(new GridPos(1,14)));
			// Complete stops further start events, and clearing trialBegins makes the gold and
			// death handlers inert again.
			parentQuest.Complete = true;
			trialBegins = false;
		}
	}

	public virtual void ProcessGameEvent(GoldPickupEvent _event) 
	{
		
		if(trialBegins) {
			SpeechBubblePanel.CreateNew(		TextManager.getTextManager().GetText("Quest_FindGlowingGuardian_Failure_TookGold"),
												null,
												ImageAlign.left,
												new Vector2(
													(GameManager.player.GridPosX + 0.5f) + GameManager.gridManager.CurrentGrid.transform.position.x,
													(GameManager.player.GridPosY + 0.5f)+ GameManager.gridManager.CurrentGrid.transform.position.y),
												SpeechBubbleAlign.none,
												SpeechBubbleType.speech);


			// Copied into a new list because the loop removes pickups from the cell's own list
			// while walking it.
			List<PickupBase>	pickupList = new List<PickupBase>(GameManager.gridManager.CurrentGrid.GetPickupList(1, 1));
			
			foreach(PickupBase p in pickupList) {
				p.Kill();
				GameManager.gridManager.CurrentGrid.RemovePickup(1,1,p);
			}

			EventManager.AddEvent(new FloorAddEvent(new GridPos(1,14)));
			EventManager.AddEvent(new FloorRemoveEvent(new GridPos(1,4)));
			trialBegins = false;
		}
	}

	public virtual void ProcessGameEvent(EnemyDeathEvent _event) 
	{
		if(trialBegins) {
			// Only a strictly higher level fails: an enemy at level 7 against a player at 5 fails
			// the trial, while one at level 5 does not.
			if(_event.enemy.Level > _event.player.Level) {

					SpeechBubblePanel.CreateNew(		TextManager.getTextManager().GetText("Quest_FindGlowingGuardian_Failure_KilledHighEnemy"),
														null,
														ImageAlign.left,
														new Vector2(
															(_event.enemy.GridPosX + 0.5f) + GameManager.gridManager.CurrentGrid.transform.position.x,
															(_event.enemy.GridPosY + 0.5f)+ GameManager.gridManager.CurrentGrid.transform.position.y),
														SpeechBubbleAlign.none,
														SpeechBubbleType.speech);

				List<PickupBase>	pickupList = new List<PickupBase>(GameManager.gridManager.CurrentGrid.GetPickupList(1, 1));
				
				foreach(PickupBase p in pickupList) {
					p.Kill();
					GameManager.gridManager.CurrentGrid.RemovePickup(1,1,p);
				}

				EventManager.AddEvent(new FloorAddEvent(new GridPos(1,14)));
				EventManager.AddEvent(new FloorRemoveEvent(new GridPos(1,4)));
				trialBegins = false;
			}
		}
	}
	
	public virtual void ProcessGameEvent(DungeonStairsEvent _event) 
	{
		// Waits for completion and acts once; if the arrival cell has no stairs interaction,
		// altarSpawn stays false and the next descent tries again.
		if(!altarSpawn && parentQuest.Complete) {
			if(_event.stairs.destination.IsMainDungeon) {
				List<PickupBase>	plist = _event.stairs.destination.GetPickupList(_event.stairs.destPos.x, _event.stairs.destPos.y);
				PickupBase			di = null;
				
				foreach(PickupBase p in plist) {
					// Takes the first pickup at the arrival cell whose exact type is
					// DungeonStairsInteraction.
					if(p.GetType() == typeof(DungeonStairsInteraction)) {
						di = p;
						break;
					}
				}
				
				if(di != null) {
					// The stairs are removed from the cell before Kill, and the altar is queued at
					// that same cell.
					_event.stairs.destination.RemovePickup(_event.stairs.destPos.x, _event.stairs.destPos.y, di);
					di.Kill();
					EventManager.AddEvent(new AltarSpawnEvent(_event.stairs.destination, _event.stairs.destPos, god));
					EventManager.AddEvent(new PlayerPietyEvent(GameManager.player, 20));
					altarSpawn = true;
				}
			}
		}
	}
}
