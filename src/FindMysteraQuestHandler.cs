/*
 * Completes the Mystera quest on the first FindMysteraEvent, converting the player to the god
 * taken from the altar at the item's cell. Once the quest is complete, it replaces one
 * main-dungeon stairs interaction with an altar of that god, using the same god field.
 */
using System.Collections.Generic;
using UnityEngine;

public class FindMysteraQuestHandler : QuestHandlerBase {

	private bool		altarSpawn;
	private GodBase		god;

	public FindMysteraQuestHandler(QuestBase _parentQuest) : base(_parentQuest) 
	{
		typeList.Add(typeof(FindMysteraEvent));
		typeList.Add(typeof(DungeonStairsEvent));
	}

	public virtual void ProcessGameEvent(FindMysteraEvent _event) 
	{
		if(!parentQuest.Complete) {
			// Complete is set first, so later events skip this whole block.
			parentQuest.Complete = true;
			EventManager.AddEvent(new AnimGodDiscoveryEvent(new GridPos(_event.item.gridX,_event.item.gridY), 0.01f));
			
			SpeechBubblePanel.CreateNew(		TextManager.getTextManager().GetText("Quest_FindMystera_Released"),
												null,
												ImageAlign.left,
												new Vector2(
													(_event.item.gridX + 0.5f) + GameManager.gridManager.CurrentGrid.transform.position.x,
													(_event.item.gridY + 0.5f)+ GameManager.gridManager.CurrentGrid.transform.position.y),
												SpeechBubbleAlign.none,
												SpeechBubbleType.speech);
			
			// The last altar found at the cell wins; with none, god stays null.
			foreach(PickupBase b in _event.item.ParentLevel.GetPickupList(_event.item.gridX, _event.item.gridY)){
				if(b.GetType() == typeof(AltarInteraction)) {
					god = (b as AltarInteraction).god;
				}
			}
			
			EventManager.AddEvent(new ConvertGodEvent(typeof(MysteraAnnurHandler), god, 0));
		}
		
	}

	public virtual void ProcessGameEvent(DungeonStairsEvent _event) 
	{
		// Acts once, after completion; an arrival cell without a stairs interaction leaves
		// altarSpawn false so the next descent tries again.
		if(!altarSpawn && parentQuest.Complete) {
			if(_event.stairs.destination.IsMainDungeon) {
				List<PickupBase>	plist = _event.stairs.destination.GetPickupList(_event.stairs.destPos.x, _event.stairs.destPos.y);
				PickupBase			di = null;
				
				foreach(PickupBase p in plist) {
					if(p.GetType() == typeof(DungeonStairsInteraction)) {
						di = p;
						break;
					}
				}
				
				if(di != null) {
					// The stairs pickup is removed and killed, and the altar is queued at the same
					// cell with 20 piety.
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
