/*
 * Runs the Jehora quest on a shifting dungeon. When the dungeon event arrives, every passable cell
 * is recorded in walls, and each later FindJehoraEvent turns as many recorded cells as it can into
 * destructible, impassable blocks. The first FindJehoraEvent also completes the quest and converts
 * the player to the god of the altar at the item's cell. After completion, the stairs handler
 * swaps one main-dungeon stairs interaction for an altar of that god, once.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class FindJehoraQuestHandler : QuestHandlerBase {
	
	private GodBase							god;
	private	bool							altarSpawn;
	
	/// <summary>
	/// Cells recorded as passable and not yet turned into walls; entries leave the list as they are
	/// converted.
	/// </summary>
	private System.Collections.Generic.List<GridPos>	walls = new System.Collections.Generic.List<GridPos>();
	
	public FindJehoraQuestHandler(QuestBase _parentQuest) : base(_parentQuest) 
	{
		typeList.Add(typeof(FindJehoraEvent));
		typeList.Add(typeof(DungeonStairsEvent));
		typeList.Add(typeof(JehoraDungeonEvent));
		
		walls = new System.Collections.Generic.List<GridPos>();
	}
	
	public virtual void ProcessGameEvent(JehoraDungeonEvent _event) 
	{
		// Scans every cell of the event's grid, recording each one that has the Passable flag.
		for(int x = 0; x < _event.grid.xBlocks; x++) {
			for(int y = 0; y < _event.grid.yBlocks; y++) {
				if((_event.grid.terrain[x,y].Flags & GridFlags.Passable) > 0) {
					walls.Add(new GridPos(x, y));
					
					_event.grid.SetGridFlags(walls[walls.Count-1],_event.grid.terrain[walls[walls.Count-1].x,walls[walls.Count-1].y].Flags & ~GridFlags.Passable);
					_event.grid.SetGridFlags(walls[walls.Count-1],_event.grid.terrain[walls[walls.Count-1].x,walls[walls.Count-1].y].Flags |  GridFlags.Passable);
					
					// Marks the 3x3 block around the cell as Dirty, skipping neighbours off the
					// grid: at (0,0) only the four cells from (0,0) to (1,1) are marked.
					for(int i = x - 1; i < x + 2; i++) {
						for(int j = y - 1; j < y + 2; j++) {
							if(i >= 0 &&  i < _event.grid.xBlocks && j >= 0 && j < _event.grid.yBlocks) {
								_event.grid.SetGridFlags(new GridPos(i, j), _event.grid.terrain[i, j].Flags | GridFlags.Dirty);
							}
						}
					}
				}
				 
			}
		}
		
		// Retiles the grid once, after all cells have been flagged.
		_event.grid.Tileset.ReApplyTo(_event.grid);
		
		Debug.Log("Shifting dungeon processed");
	}
	
	public virtual void ProcessGameEvent(FindJehoraEvent _event) 
	{
		if(!parentQuest.Complete) {
			parentQuest.Complete = true;
			EventManager.AddEvent(new AnimGodDiscoveryEvent(new GridPos(_event.item.gridX,_event.item.gridY), 0.01f));
			
			SpeechBubblePanel.CreateNew(		TextManager.getTextManager().GetText("Quest_FindJehora_Released"),
			                            		null,
												ImageAlign.left,
												new Vector2(
													(_event.item.gridX + 0.5f) + GameManager.gridManager.CurrentGrid.transform.position.x,
													(_event.item.gridY + 0.5f)+ GameManager.gridManager.CurrentGrid.transform.position.y),
												SpeechBubbleAlign.none,
												SpeechBubbleType.speech);
			
			// If several altars share the cell the last one wins; if there is none, god keeps its
			// earlier value.
			foreach(PickupBase b in _event.item.ParentLevel.GetPickupList(_event.item.gridX, _event.item.gridY)){
				if(b.GetType() == typeof(AltarInteraction)) {
					god = (b as AltarInteraction).god;
				}
			}
			
			EventManager.AddEvent(new ConvertGodEvent(typeof(JehoraJeheyuHandler), god, 0));
		}
		
		// Runs on every FindJehoraEvent, not only the first, so cells skipped now are tried again
		// next time.
		if(walls.Count > 0) {
			
			int				i = 0;
			GridLevel		L = GameManager.gridManager.CurrentGrid;
			
			while(i < walls.Count) {
				// A cell is converted only when it allows items and the player is not standing on
				// it.
				if((L.AllowsItems(walls[i].x,walls[i].y)) && (!L.IsPlayer(walls[i].x,walls[i].y))) {
					L.SetGridFlags(walls[i],L.terrain[walls[i].x,walls[i].y].Flags & ~GridFlags.Passable);
					L.SetGridFlags(walls[i], L.terrain[walls[i].x,walls[i].y].Flags | GridFlags.Destructible);
					
					for(int x = walls[i].x - 1; x < walls[i].x + 2; x++) {
						for(int y = walls[i].y - 1; y < walls[i].y + 2; y++) {
							if(x >= 0 &&  x < L.xBlocks && y >= 0 && y < L.yBlocks) {
								L.SetGridFlags(new GridPos(x, y), L.terrain[x, y].Flags | GridFlags.Dirty);
							}
						}
					}
					// RemoveAt shifts later entries down, so i is not advanced here; it advances
					// only past skipped cells.
					walls.RemoveAt(i);
				}
				else {
					i++;
				}
			}
			L.Tileset.ReApplyTo(L);
		}
	}
	
	public virtual void ProcessGameEvent(DungeonStairsEvent _event) 
	{
		// Acts once after completion; an arrival cell without a stairs interaction leaves
		// altarSpawn false for the next descent.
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
