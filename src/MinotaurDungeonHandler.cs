/*
 * Drives the minotaur boss's clue trail. Each kill in the main dungeon increments killNum and
 * looks up the MinotaurBoss on the killed enemy's level. Before the boss has spoken, kills 10 and
 * 15 show sign text and kills 17 to 19 show the minotaur speaking. From killNum 20 onward, each
 * such kill queues a MinotaurMoveEvent to a clear cell near the player; that handler moves the
 * boss and queues a talk check. The handler removes itself when the MinotaurBoss dies.
 */
using UnityEngine;

public class MinotaurDungeonHandler : GameEventHandler
{
	#region class attributes
	int killNum;
	GridLevel grid;
	#endregion

	public MinotaurDungeonHandler() : base(5)
	{
		typeList.Add(typeof(EnemyDeathEvent));
		typeList.Add(typeof(MinotaurMoveEvent));
	}

	public virtual void ProcessGameEvent(MinotaurMoveEvent _event)
	{
		EnemyBoss minos = _event.minos;
		// The animation's start cell is read before MoveTo, so it runs from the boss's old cell to
		// the new one.
		EventManager.AddEvent( new AnimRetreatEvent(new GridPos(minos.GridPosX, minos.GridPosY), _event.pos, 0.35f));
				minos.MoveTo(_event.pos.x, _event.pos.y);
		// killNum reaches 20 once the minotaur has spoken or twenty clue kills passed; from then on a
		// talk check is queued after each move.
		if (killNum >= 20)
		{
			EventManager.AddEvent(new EnemyCheckTalkEvent(minos.ParentLevel, minos.GridPosX, minos.GridPosY));
		}
	}

	public virtual void ProcessGameEvent(EnemyDeathEvent _event)
	{
		if (_event.enemy.GetType() == typeof(MinotaurBoss))
		{
			// Unregisters this handler; the return also skips clue counting for the boss's own
			// death.
			EventManager.RemoveHandler(this);
			return;
		}
		//only add clues for kills in the main dungeon that aren't the minotaur
		if (_event.enemy.ParentLevel.IsMainDungeon)
		{
			killNum++;
			EnemyBoss minos = null;
			//get a handle for the minotaur boss:
			for (int x = 0; x < _event.enemy.ParentLevel.xBlocks; x++)
			{
				for (int y = 0; y < _event.enemy.ParentLevel.yBlocks; y++)
				{
					if (_event.enemy.ParentLevel.GetEnemy(x, y) == null)
					{
						continue;
					}
					EnemyBase _enemy = _event.enemy.ParentLevel.GetEnemy(x, y);
					if (_enemy.GetType() != typeof(MinotaurBoss))
					{
						continue;
					}
					minos = (EnemyBoss)_enemy;
				}
			}

			// A minotaur that has already spoken skips the remaining clues and jumps straight to
			// the move phase.
			if (minos.HasSpoken && killNum < 20)
			{
				killNum = 20;
			}

			if (!minos.HasSpoken)
			{
				if (killNum == 10)
				{
					// The two sign messages sit at the fixed world point (5, 8), while the three
					// speech lines follow the minotaur's cell.
					SpeechBubblePanel.CreateNew(
						TextManager.getTextManager().GetText("DungeonSign_MinotaurDungeon_01"),
						null,
						ImageAlign.left,
						new Vector2(5f,8f),
						SpeechBubbleAlign.none,
						SpeechBubbleType.none
						);
				}
				if (killNum == 15)
				{
					SpeechBubblePanel.CreateNew(
						TextManager.getTextManager().GetText("DungeonSign_MinotaurDungeon_02"),
						null,
						ImageAlign.left,
						new Vector2(5f, 8f),
						SpeechBubbleAlign.none,
						SpeechBubbleType.none
						);
				}
				if (killNum == 17)
				{
					SpeechBubblePanel.CreateNew(
					TextManager.getTextManager().GetText("DungeonSign_MinotaurDungeon_03"),
						minos.GetSprite(1f, 1f),
						ImageAlign.left,
						new Vector2(
							minos.GridPosX + 0.5f +
							GameManager.gridManager.CurrentGrid.transform.position.x,
							minos.GridPosY + 0.5f +
							GameManager.gridManager.CurrentGrid.transform.position.y),
						SpeechBubbleAlign.none,
						SpeechBubbleType.speech
						);
				}
				if (killNum == 18)
				{
					SpeechBubblePanel.CreateNew(
					TextManager.getTextManager().GetText("DungeonSign_MinotaurDungeon_04"),
						minos.GetSprite(1f, 1f),
						ImageAlign.left,
						new Vector2(minos.GridPosX + 0.5f +
							GameManager.gridManager.CurrentGrid.transform.position.x,
							minos.GridPosY + 0.5f +
							GameManager.gridManager.CurrentGrid.transform.position.y),
						SpeechBubbleAlign.none,
						SpeechBubbleType.speech
						);
				}
				if (killNum == 19)
				{
					SpeechBubblePanel.CreateNew(
					TextManager.getTextManager().GetText("DungeonSign_MinotaurDungeon_05"),
						minos.GetSprite(1f, 1f),
						ImageAlign.left,
						new Vector2(minos.GridPosX + 0.5f +
							GameManager.gridManager.CurrentGrid.transform.position.x,
							minos.GridPosY + 0.5f +
							GameManager.gridManager.CurrentGrid.transform.position.y),
						SpeechBubbleAlign.none,
						SpeechBubbleType.speech
						);
				}
			}
			if (killNum >= 20)
			{
				// The dead enemy's cell is flagged Destructible only around the nearby-cell
				// search. The flag is then cleared with a mask, leaving the cell's other flags
				// unchanged.
				GridPos _pos = new GridPos(_event.enemy.GridPosX, _event.enemy.GridPosY);
				_event.enemy.ParentLevel.SetGridFlags(_pos, _event.enemy.ParentLevel.GetGridFlags(_pos) | GridFlags.Destructible);
				// Searches the minotaur's level around the player's cell for the boss's next
				// position.
				GridPos destination = minos.ParentLevel.GetRandomNearbyClearGridPos(new GridPos(_event.player.GridPosX, _event.player.GridPosY), true);
				_event.enemy.ParentLevel.SetGridFlags(_pos, _event.enemy.ParentLevel.GetGridFlags(_pos) & ~GridFlags.Destructible);
				EventManager.AddEvent( new MinotaurMoveEvent(minos, destination));
			}
		}
	}
}
