/*
 * Gates the Dragon Isle boss level and shows its story messages in response to game events. A
 * DragonIsleBoss spawned in the main dungeon is quietly removed, while one spawned in any other
 * level records that level as bossGrid. Deaths and quiet removals of DragonSpawnGuard enemies are
 * counted, and the second one opens a wall in bossGrid. The DragonSpawnBoss death sets
 * stairsAllowed. Until then, using stairs that lead to bossGrid sends the player back and records
 * where those stairs are. After it is set, the first descent shows a one-time message.
 */
using System.Collections.Generic;
using UnityEngine;

public class DragonIsleHandler : GameEventHandler
{
	#region class attributes
	/// <summary>
	/// Set only by a DragonSpawnBoss death; the stairs handler checks it to decide whether
	/// descending into bossGrid is blocked.
	/// </summary>
	bool stairsAllowed;
	bool firstDescent;
	GridLevel bossGrid;
	int guardsKilled;
	GridPos stairsPos;
	#endregion

	/// <summary>
	/// The base receives 5. typeList names the event types that are routed to the ProcessGameEvent
	/// overloads below. stairsPos keeps its default GridPos until a blocked descent overwrites it.
	/// </summary>
	public DragonIsleHandler() : base(5)
	{
		firstDescent = true;
		stairsAllowed = false;
		stairsPos = new GridPos();
		typeList.Add(typeof(EnemyDeathEvent));
		typeList.Add(typeof(EnemyQuietRemoveEvent));
		typeList.Add(typeof(DungeonStairsEvent));
		typeList.Add(typeof(EnemySpawnEvent));
	}

	public virtual void ProcessGameEvent(EnemyDeathEvent _event)
	{
		if (_event.enemy.GetType() == typeof(DragonSpawnGuard))
		{
			guardsKilled++;
			// The count is shared with the quiet-remove handler, so one guard dying and another
			// being removed quietly also reaches 2. Because the test is an equality, later
			// removals do not queue the wall removal again.
			if (guardsKilled == 2)
			{
				// Opens the wall at cell (3, 16) of the level recorded by the spawn handler.
				EventManager.AddEvent(new WallRemoveEvent(bossGrid, new GridPos(3, 16)));
			}
		}
		if (_event.enemy.GetType() == typeof(DragonSpawnBoss))
		{
			stairsAllowed = true;
			SpeechBubbleType speechType = SpeechBubbleType.game_event;
			// A stairsPos with an x of -1 switches the bubble to SpeechBubbleType.none; any other
			// x keeps game_event.
			if (stairsPos.x == -1)
			{
				speechType = SpeechBubbleType.none;
			}
			// Places the bubble at the centre of the dead enemy's cell in world space: the cell
			// plus 0.5, plus the current grid's offset. For example, cell (4, 2) on a grid at (10,
			// 0) gives (14.5, 2.5).
			SpeechBubblePanel.CreateNew(
				TextManager.getTextManager().GetText("DungeonSign_DragonIsle_Kill"),
				null,
				ImageAlign.left,
				new Vector2(
					_event.enemy.GridPosX + 0.5f +
						GameManager.gridManager.CurrentGrid.transform.position.x,
					_event.enemy.GridPosY + 0.5f +
						GameManager.gridManager.CurrentGrid.transform.position.y),
				SpeechBubbleAlign.none,
				speechType
				);
		}
		// Queues three bubbles for the final boss in the order KillFinal03, KillFinal02,
		// KillFinal01. Only the middle one carries the boss sprite and uses the speech type.
		if (_event.enemy.GetType() == typeof(DragonIsleBoss))
		{
			SpeechBubblePanel.CreateNew(
				TextManager.getTextManager().GetText("DungeonSign_DragonIsle_KillFinal03"),
				null,
				ImageAlign.left,
				new Vector2(
					_event.enemy.GridPosX + 0.5f +
						GameManager.gridManager.CurrentGrid.transform.position.x,
					_event.enemy.GridPosY + 0.5f +
						GameManager.gridManager.CurrentGrid.transform.position.y),
				SpeechBubbleAlign.none,
				SpeechBubbleType.game_event
				);
			SpeechBubblePanel.CreateNew(
				TextManager.getTextManager().GetText("DungeonSign_DragonIsle_KillFinal02"),
				_event.enemy.GetSprite(1f, 1f),
				ImageAlign.left,
				new Vector2(
					_event.enemy.GridPosX + 0.5f +
						GameManager.gridManager.CurrentGrid.transform.position.x,
					_event.enemy.GridPosY + 0.5f +
					GameManager.gridManager.CurrentGrid.transform.position.y),
				SpeechBubbleAlign.none,
				SpeechBubbleType.speech
				);
			SpeechBubblePanel.CreateNew(
				TextManager.getTextManager().GetText("DungeonSign_DragonIsle_KillFinal01"),
				null,
				ImageAlign.left,
				new Vector2(
					_event.enemy.GridPosX + 0.5f +
						GameManager.gridManager.CurrentGrid.transform.position.x,
					_event.enemy.GridPosY + 0.5f +
						GameManager.gridManager.CurrentGrid.transform.position.y),
				SpeechBubbleAlign.none,
				SpeechBubbleType.game_event
				);
		}
	}

	public virtual void ProcessGameEvent(EnemyQuietRemoveEvent _event)
	{
		// Mirrors the guard counting in the death handler, so that guards removed without dying
		// still count toward opening the wall.
		if (_event.enemy.GetType() == typeof(DragonSpawnGuard))
		{
			guardsKilled++;
			if (guardsKilled == 2)
			{
				EventManager.AddEvent(new WallRemoveEvent(bossGrid, new GridPos(3, 16)));
			}
		}
	}
	public virtual void ProcessGameEvent(EnemySpawnEvent _event)
	{
		if (_event.enemyType == typeof(DragonIsleBoss))
		{
			if (_event.parentLevel.IsMainDungeon)
			{
				// Reads the enemy back from the spawn cell, so the spawn must already have placed
				// it there when this runs.
				EnemyBase enemy = _event.parentLevel.GetEnemy(_event.gridX, _event.gridY);
				EventManager.AddEvent(new EnemyQuietRemoveEvent(enemy));
			}
			else
			{
				// Only a boss spawned outside the main dungeon defines bossGrid.
				bossGrid = _event.parentLevel;
			}
		}
	}
	public virtual void ProcessGameEvent(DungeonStairsEvent _event)
	{
		// A descent is blocked when it targets bossGrid while the DragonSpawnBoss is still alive.
		if (_event.stairs.destination == bossGrid && !stairsAllowed)
		{
			// Return player, destination upon forbidden stairs
			GameManager.gridManager.SetCurrentGrid(_event.stairs.ParentLevel);
			List<GameEvent> moveEvents = EventManager.GetUnProcessessedEventsByType(typeof(MoveEvent));
			foreach (GameEvent ge in moveEvents)
			{
				MoveEvent moveEvent = (MoveEvent)ge;
				moveEvent.xGridPos = _event.stairs.gridX;
				moveEvent.yGridPos = _event.stairs.gridY;
			}
			SpeechBubblePanel.CreateNew(
				TextManager.getTextManager().GetText("DungeonSign_DragonIsle_Forbidden"),
				null,
				ImageAlign.left,
				new Vector2(
					_event.stairs.gridX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x,
					_event.stairs.gridY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y),
				SpeechBubbleAlign.none,
				SpeechBubbleType.game_event
				);
			// Remembers the blocked stairs' cell, which the DragonSpawnBoss death handler checks
			// to choose the bubble type.
			stairsPos = new GridPos(_event.stairs.gridX, _event.stairs.gridY);
		}
		// Clearing firstDescent makes this message show once. The bubble is positioned from
		// destPos and the destination level's transform rather than from the current grid.
		if (_event.stairs.destination == bossGrid && stairsAllowed && firstDescent)
		{
			firstDescent = false;
			SpeechBubblePanel.CreateNew(
				TextManager.getTextManager().GetText("DungeonSign_DragonIsle_Descend"),
				null,
				ImageAlign.left,
				new Vector2(
					_event.stairs.destPos.x + 0.5f +
					_event.stairs.destination.transform.position.x,
					_event.stairs.destPos.y + 0.5f +
					_event.stairs.destination.transform.position.y),
				SpeechBubbleAlign.none,
				SpeechBubbleType.game_event
				);
		}
	}
}
