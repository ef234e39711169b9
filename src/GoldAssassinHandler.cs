/*
 * Runs a boss that lives in a separate grid, reached by stairs. A copy of the boss spawned in the
 * main dungeon is quietly removed, and the grid of any other boss spawn is remembered in bossGrid.
 * Taking stairs into that grid is intercepted: the player is sent back to the stairs' own level
 * and shown a yes/no panel, and choosing yes raises AssassinGoldTravelEvent. That event moves the
 * player into bossGrid and removes the stairs found on the arrival cell. Each time the boss
 * blinks, two berserkers spawn and the boss's undead effect is toggled.
 */
using UnityEngine;
using System.Collections.Generic;

public class GoldAssassinHandler : GameEventHandler {
	private GridLevel bossGrid;

	public GoldAssassinHandler () : base(5) {
		typeList.Add(typeof(EnemyBlinkEvent));
		typeList.Add(typeof(EnemySpawnEvent));
		typeList.Add(typeof(DungeonStairsEvent));
		typeList.Add(typeof(AssassinGoldTravelEvent));
	}

	/// <summary>
	/// Needs at least two clear blocks, otherwise nothing spawns. Each chosen cell is flagged
	/// Occupied at once rather than waiting for its queued spawn event.
	/// </summary>
	private void SpawnEnemies() {
		GridLevel parentLevel = GameManager.gridManager.CurrentGrid;		
		
			if (parentLevel.CountClearBlocks() < 2) {
				return;
			}
			
			GridPos gridPos;			
			gridPos = GameManager.gridManager.CurrentGrid.GetRandomClearGridPos();
			parentLevel.terrain[gridPos.x, gridPos.y].Flags |= GridFlags.Occupied;
			EventManager.AddEvent(new EnemySpawnEvent(typeof(BerserkerEnemy),9,parentLevel,gridPos,null));
			EventManager.AddEvent(new AnimMightLoadEvent(gridPos, 0));

			gridPos = GameManager.gridManager.CurrentGrid.GetRandomClearGridPos();
			parentLevel.terrain[gridPos.x, gridPos.y].Flags |= GridFlags.Occupied;
			EventManager.AddEvent(new EnemySpawnEvent(typeof(BerserkerEnemy),10,parentLevel,gridPos,null));
			EventManager.AddEvent(new AnimMightLoadEvent(gridPos, 0));
	}

	#region Event Handlers
	public virtual void ProcessGameEvent (EnemyBlinkEvent _event) {
		if (_event.enemy.GetType() == typeof(GoldAssassinBoss)) {
			SpawnEnemies();
			// Toggles the effect, so odd-numbered blinks add undead and even-numbered blinks take
			// it away.
			if (_event.enemy.Effects.CheckEffect(typeof(UndeadEffect))) {
				_event.enemy.Effects.RemoveEffect(typeof(UndeadEffect));
			}
			else {
				_event.enemy.Effects.AddEffect(typeof(UndeadEffect));
			}
		}

	}
	public virtual void ProcessGameEvent (EnemySpawnEvent _event) {
		if (_event.enemyType == typeof(GoldAssassinBoss)) {
			if (_event.parentLevel.IsMainDungeon) {
				EnemyBase boss = _event.parentLevel.GetEnemy(_event.gridX, _event.gridY);
				EventManager.AddEvent(new EnemyQuietRemoveEvent(boss));
			}
			else {
				// Later stair and travel events compare against this grid, so they only act after
				// a boss has spawned outside the main dungeon.
				bossGrid = _event.parentLevel;
			}
		}
	}

	public virtual void ProcessGameEvent (DungeonStairsEvent _event) {
		// Cancels the stair descent: the current grid goes back to the stairs' level, and every
		// queued MoveEvent is redirected onto the stairs' own cell.
		if (bossGrid == _event.stairs.destination) {
			GameManager.gridManager.SetCurrentGrid(_event.stairs.ParentLevel);

			List<GameEvent> moveList = EventManager.GetUnProcessessedEventsByType(typeof(MoveEvent));
			foreach (GameEvent ge in moveList) {
				MoveEvent me = (MoveEvent)ge;
				me.xGridPos = _event.stairs.gridX;
				me.yGridPos = _event.stairs.gridY;
			}

			List<ButtonBase> buttonList = new List<ButtonBase>();
			TextButton button1 = TextButton.CreateNew(4, 1, TextManager.getTextManager().GetText("SubDungeonSign_NagaCity_No"));		
			buttonList.Add(button1);
			TextButton button2 = TextButton.CreateNew(4, 1, TextManager.getTextManager().GetText("SubDungeonSign_NagaCity_Yes"));				
			// Only the yes button carries an event; it passes the stairs' destination cell on to
			// the travel handler.
			button2.AddEvent(MouseEventType.mouseRelease, typeof(AssassinGoldTravelEvent), _event.stairs.destPos);
			buttonList.Add(button2);				
			SpriteBase spriteBase = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(4105,1,1);		
			string paperStr = TextManager.getTextManager().GetText("DungeonSign_GoldAssassin_Travel");
			ChoicePanel paperPanel = ChoicePanel.CreateNew(paperStr, buttonList,spriteBase,ImageAlign.left);			
			EventManager.AddEvent(new UIRegisterPopupPanelEvent(paperPanel));	
		}
	}

	public virtual void ProcessGameEvent (AssassinGoldTravelEvent _event) {
		// Depends on bossGrid having been set by an earlier boss spawn outside the main dungeon.
		GameManager.gridManager.SetCurrentGrid(bossGrid);
		EventManager.AddEvent(new MoveEvent(_event.destPos.x,_event.destPos.y));
		DungeonStairsInteraction stairs =  null;
		// If several stairs pickups share the cell, the last one in the list is the one removed.
		foreach (PickupBase pickup in GameManager.gridManager.CurrentGrid.GetPickupList(_event.destPos.x,_event.destPos.y)) {
			if (pickup is DungeonStairsInteraction) {
				stairs = (DungeonStairsInteraction)pickup;
			}
		}
		if (stairs != null) {
			stairs.Kill();
			GameManager.gridManager.CurrentGrid.RemovePickup(_event.destPos.x,_event.destPos.y, stairs);
		}
	}
	#endregion
}
