/*
 * Runs boss rules for a box-pushing puzzle. After any enemy retreat or knockback, the handler
 * scans every trap cell. If each one holds a non-boss enemy, every boss on the grid is cut to 1
 * max health and 1 damage with a cast-fail animation; otherwise bosses get 999 of each. For
 * SokobanPuzzleDungeon01 the first spawn also shows a hint bubble.
 */
using System;
using UnityEngine;

public class SokobanPuzzleHandler : GameEventHandler
{
	private int messageCount;

	private Type dungeonType;
	
	public SokobanPuzzleHandler(Type _dungeonType) : base(5)
	{
		this.typeList.Add(typeof(EnemySpawnEvent));
		this.typeList.Add(typeof(EnemyRetreatEvent));
		this.typeList.Add(typeof(EnemyKnockBackEvent));
		this.messageCount = 0;
		this.dungeonType = _dungeonType;
	}
	
	public virtual void ProcessGameEvent(EnemySpawnEvent _event)
	{
		if (dungeonType == typeof(SokobanPuzzleDungeon01) && this.messageCount == 0) 
		{
			this.messageCount += 1;
			SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("PuzzleSokoban_Message001"), null, ImageAlign.left, SpeechBubblePanel.ConvertGridPos(GameManager.gridManager.CurrentGrid, 0, 5), SpeechBubbleAlign.up, SpeechBubbleType.game_event);
		}
	}

	public virtual void ProcessGameEvent(EnemyRetreatEvent _event)
	{
		bool start = true;
		GridLevel grid = GameManager.gridManager.CurrentGrid;
		for (int i = 0; i < grid.xBlocks; i++)
		{
			for (int j = 0; j < grid.yBlocks; j++)
			{
				// An empty trap cell or one holding a boss clears start; a grid with no traps
				// leaves it true.
				if ((grid.terrain[i, j].Flags & GridFlags.Trap) > 0)
				{
					if (grid.IsEnemy(i, j))
					{
						// The glyph reveal plays only where the moved enemy itself now stands on a
						// non-boss trap cell.
						if (grid.GetEnemy(i, j) == _event.enemy && !grid.GetEnemy(i, j).IsBoss)
						{
							EventManager.AddEvent(new AnimRevealGlyphEvent(new GridPos(i, j), 0.001f));
						}
						if (grid.GetEnemy(i, j).IsBoss)
						{
							start = false;
						}
					}
					else
					{
						start = false;
					}
				}
			}
		}
		for (int i = 0; i < grid.xBlocks; i++)
		{
			for (int j = 0; j < grid.yBlocks; j++)
			{
				if (grid.IsEnemy(i, j))
				{
					EnemyBase enemy = grid.GetEnemy(i, j);
					if (enemy.IsBoss)
					{
						// Three traps with only two covered by normal enemies leaves start false,
						// so bosses go to 999 health and damage.
						if (start)
						{
							enemy.HealthMax = 1;
							enemy.Damage = 1;
							EventManager.AddEvent(new AnimCastFailEvent(new GridPos(i, j), 0.001f));
						}
						else
						{
							enemy.HealthMax = 999;
							enemy.Damage = 999;
						}
						// AddHealth(999) runs in both branches, after HealthMax has been set.
						enemy.AddHealth(999);
					}
				}
			}
		}
	}

	/// <summary>
	/// Same trap scan and boss adjustment as the retreat overload, triggered by knockback instead.
	/// </summary>
	public virtual void ProcessGameEvent(EnemyKnockBackEvent _event)
	{
		bool start = true;
		GridLevel grid = GameManager.gridManager.CurrentGrid;
		for (int i = 0; i < grid.xBlocks; i++)
		{
			for (int j = 0; j < grid.yBlocks; j++)
			{
				if ((grid.terrain[i, j].Flags & GridFlags.Trap) > 0)
				{
					if (grid.IsEnemy(i, j))
					{
						if (grid.GetEnemy(i, j) == _event.enemy && !grid.GetEnemy(i, j).IsBoss)
						{
							EventManager.AddEvent(new AnimRevealGlyphEvent(new GridPos(i, j), 0.001f));
						}
						if (grid.GetEnemy(i, j).IsBoss)
						{
							start = false;
						}
					}
					else
					{
						start = false;
					}
				}
			}
		}
		for (int i = 0; i < grid.xBlocks; i++)
		{
			for (int j = 0; j < grid.yBlocks; j++)
			{
				if (grid.IsEnemy(i, j))
				{
					EnemyBase enemy = grid.GetEnemy(i, j);
					if (enemy.IsBoss)
					{
						if (start)
						{
							enemy.HealthMax = 1;
							enemy.Damage = 1;
							EventManager.AddEvent(new AnimCastFailEvent(new GridPos(i, j), 0.001f));
						}
						else
						{
							enemy.HealthMax = 999;
							enemy.Damage = 999;
						}
						enemy.AddHealth(999);
					}
				}
			}
		}
	}
}
