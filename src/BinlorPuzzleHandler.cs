/*
 * When a boss dies, shows a speech bubble comparing the current grid's wall count with the count
 * recorded when a GodPuzzleEvent arrived.
 */
using System;
using UnityEngine;

public class BinlorPuzzleHandler : GameEventHandler
{
	private int startCount;

	private Type dungeonType;
	
	public BinlorPuzzleHandler() : base(5)
	{
		this.typeList.Add(typeof(EnemyDeathEvent));
		this.typeList.Add(typeof(GodPuzzleEvent));
		this.startCount = 0;
	}
	
	public virtual void ProcessGameEvent(EnemyDeathEvent _event)
	{
		// IsSubclassOf matches only derived boss types, not EnemyBoss itself, and startCount is
		// still 0 if no GodPuzzleEvent came first.
		if (_event.enemy.GetType().IsSubclassOf(typeof(EnemyBoss)))
		{
			string text = string.Format(TextManager.getTextManager().GetText("Puzzle_Binlor03_Walls"), GameManager.gridManager.CurrentGrid.CountWalls(), startCount);
			SpriteBase sprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(16387, 1f, 1f);

			Vector2 position = SpeechBubblePanel.ConvertGridPos(GameManager.gridManager.CurrentGrid, 5, 4);
			SpeechBubblePanel.CreateNew(text, sprite, ImageAlign.left, position, SpeechBubbleAlign.none, SpeechBubbleType.speech);
		}
	}

	public virtual void ProcessGameEvent(GodPuzzleEvent _event)
	{
		startCount = GameManager.gridManager.CurrentGrid.CountWalls();
	}
}
