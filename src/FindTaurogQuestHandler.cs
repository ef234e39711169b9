/*
 * Runs a guarded trial when the Taurog shrine is found. The first FindTaurogEvent conceals the map
 * outside the shrine's 3x3 area, seals the passage at (7, 1) and (7, 2), spawns four
 * TaurogGuardians at the player's level and reveals their tiles. On each EnemyDeathEvent during
 * the trial the grid is scanned: every enemy still present gets death protection, and once none
 * remain the quest completes, the passage reopens, an altar appears at (7, 7) and the god
 * conversion is queued. After completion, the first trip down stairs into the main dungeon swaps
 * the return stairs for an altar and grants piety.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class FindTaurogQuestHandler : QuestHandlerBase
{
	/// <summary>
	/// True from the start of the trial until it is passed; EnemyDeathEvent is ignored while it is
	/// false.
	/// </summary>
	private bool trialBegins = false;
	/// <summary>
	/// Keeps the main-dungeon altar from being placed more than once.
	/// </summary>
	private bool altarSpawn = false;
	private GodTaurog god = new GodTaurog();
	
	public FindTaurogQuestHandler(QuestBase _parentQuest) : base(_parentQuest)
	{
		typeList.Add(typeof(FindTaurogEvent));
		typeList.Add(typeof(EnemyDeathEvent));
		typeList.Add(typeof(DungeonStairsEvent));
	}
	
	public virtual void ProcessGameEvent(FindTaurogEvent _event)
	{
		if (!parentQuest.Complete && !trialBegins)
		{
			trialBegins = true;
			
			for (int i = 0; i < GameManager.gridManager.CurrentGrid.xBlocks; i++)
			{
				for (int j = 0; j < GameManager.gridManager.CurrentGrid.yBlocks; j++)
				{
					// Conceals every tile more than one step from the item on either axis: with
					// the item at (7, 7), only the block x 6..8, y 6..8 stays as it is.
					if((Math.Abs(i - _event.item.gridX) > 1) || (Math.Abs(j - _event.item.gridY) > 1))
					{
						GameManager.gridManager.CurrentGrid.PartiallyConcealGrid(i, j);
					}
				}
			}
			
			EventManager.AddEvent(new AnimGodDiscoveryEvent(new GridPos(_event.item.gridX, _event.item.gridY), 0.01f));
			
			SpeechBubblePanel.CreateNew(
				TextManager.getTextManager().GetText("Quest_FindTaurog_Released"),
				null,
				ImageAlign.left,
				new Vector2(_event.item.gridX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, _event.item.gridY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y),
				SpeechBubbleAlign.none,
				SpeechBubbleType.speech);
			
			// Removing the floor at (7, 1) and adding a wall at (7, 2) closes the exit until the
			// passed branch reverses both.
			EventManager.AddEvent(new FloorRemoveEvent(new GridPos(7, 1)));
			EventManager.AddEvent(new WallAddEvent(GameManager.gridManager.CurrentGrid, new GridPos(7, 2)));
			
			// Four guardians at (5, 5), (9, 5), (5, 9) and (9, 9), each at the player's current
			// level.
			EventManager.AddEvent(new EnemySpawnEvent(typeof(TaurogGuardian), GameManager.player.Level, GameManager.gridManager.CurrentGrid, new GridPos(5, 5), null));
			EventManager.AddEvent(new EnemySpawnEvent(typeof(TaurogGuardian), GameManager.player.Level, GameManager.gridManager.CurrentGrid, new GridPos(9, 5), null));
			EventManager.AddEvent(new EnemySpawnEvent(typeof(TaurogGuardian), GameManager.player.Level, GameManager.gridManager.CurrentGrid, new GridPos(5, 9), null));
			EventManager.AddEvent(new EnemySpawnEvent(typeof(TaurogGuardian), GameManager.player.Level, GameManager.gridManager.CurrentGrid, new GridPos(9, 9), null));
			
			EventManager.AddEvent(new RevealEvent(GameManager.gridManager.CurrentGrid, 5, 5));
			EventManager.AddEvent(new RevealEvent(GameManager.gridManager.CurrentGrid, 9, 5));
			EventManager.AddEvent(new RevealEvent(GameManager.gridManager.CurrentGrid, 5, 9));
			EventManager.AddEvent(new RevealEvent(GameManager.gridManager.CurrentGrid, 9, 9));
		}
		
	}
	
	public virtual void ProcessGameEvent(EnemyDeathEvent _event)
	{
		if (!parentQuest.Complete && trialBegins)
		{
			// Stays true only if the scan finds no enemy on any tile.
			bool success = true;
			for(int i = 0; i < GameManager.gridManager.CurrentGrid.xBlocks; i++)
			{
				for(int j = 0; j < GameManager.gridManager.CurrentGrid.yBlocks; j++)
				{
					if(GameManager.gridManager.CurrentGrid.IsEnemy(i, j))
					{
						success = false;
						
						// give everyone death protection!
						GameManager.gridManager.CurrentGrid.GetEnemy(i, j).Effects.AddEffect(typeof(DeathProtectionEffect));
						EventManager.AddEvent(new AnimDeathProtectLoadEvent(new GridPos(i, j), 0.1f));
					}
				}
			}
			
			if (success)
			{
				parentQuest.Complete = true;
				// Clearing trialBegins together with Complete stops later deaths from running the
				// scan again.
				trialBegins = false;
				
				// Centred on tile (7, 7) of the current grid: 7.5 plus the grid origin on each
				// axis.
				SpeechBubblePanel.CreateNew(
				TextManager.getTextManager().GetText("Quest_FindTaurog_Passed"),
				null,
				ImageAlign.left,
				new Vector2(7.5f + GameManager.gridManager.CurrentGrid.transform.position.x, 7.5f + GameManager.gridManager.CurrentGrid.transform.position.y),
				SpeechBubbleAlign.none,
				SpeechBubbleType.speech);
				
				EventManager.AddEvent(new FloorAddEvent(new GridPos(7, 1)));
				EventManager.AddEvent(new WallRemoveEvent(GameManager.gridManager.CurrentGrid, new GridPos(7, 2)));
				
				EventManager.AddEvent(new AltarSpawnEvent(GameManager.gridManager.CurrentGrid, new GridPos(7, 7), god));
				// Queues the conversion for this handler's GodTaurog through TaurogHandler, with a
				// final argument of 0.
				EventManager.AddEvent(new ConvertGodEvent(typeof(TaurogHandler), god, 0));
			}
		}
	}
	
	public virtual void ProcessGameEvent(DungeonStairsEvent _event)
	{
		// Runs only after completion and only for stairs whose destination is the main dungeon.
		if (!altarSpawn && parentQuest.Complete && _event.stairs.destination.IsMainDungeon)
		{
			List<PickupBase> pickups = _event.stairs.destination.GetPickupList(_event.stairs.destPos.x, _event.stairs.destPos.y);
			PickupBase returnStairs = null;
			
			// Takes the first pickup at the arrival tile whose exact type is
			// DungeonStairsInteraction; subclasses do not match.
			foreach(PickupBase p in pickups)
			{
				if (p.GetType() == typeof(DungeonStairsInteraction))
				{
					returnStairs = p;
					break;
				}
			}
			
			// If no such stairs are there, nothing changes and altarSpawn stays false, so the next
			// trip tries again.
			if (returnStairs != null)
			{
				_event.stairs.destination.RemovePickup(_event.stairs.destPos.x, _event.stairs.destPos.y, returnStairs);
				returnStairs.Kill();
				
				// The altar takes the stairs' tile, and the player gains 20 piety.
				EventManager.AddEvent(new AltarSpawnEvent(_event.stairs.destination, _event.stairs.destPos, god));
				EventManager.AddEvent(new PlayerPietyEvent(GameManager.player, 20));
				altarSpawn = true;
			}
		}
	}
}
