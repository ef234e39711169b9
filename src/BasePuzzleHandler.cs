/*
 * Ends a puzzle dungeon when a PuzzleVictoryEvent arrives. It queues the player and dungeon
 * victory events, then opens a speech bubble in the middle of the current grid whose only button
 * raises DungeonExitEvent on mouse release.
 */
using System.Collections.Generic;
using UnityEngine;

public class BasePuzzleHandler : GameEventHandler
{
	public BasePuzzleHandler() : base(5)
	{
		this.typeList.Add(typeof(PuzzleVictoryEvent));
	}

	public virtual void ProcessGameEvent(PuzzleVictoryEvent _event)
	{
		EventManager.AddEvent(new PlayerVictoryEvent());
		EventManager.AddEvent(new DungeonVictoryEvent());

		List<ButtonBase> buttons = new List<ButtonBase>();
		PaperTextButton button = PaperTextButton.CreateNew(5.6f, 0.8f, TextManager.getTextManager().GetText("Puzzle_Dungeon_Leave"), 2, "fonts/DDCalli_18");
		button.AddEvent(MouseEventType.mouseRelease, typeof(DungeonExitEvent), new object[0]);
		buttons.Add(button);
		
		string text = TextManager.getTextManager().GetText("Puzzle_Dungeon_Completion");
		SpriteBase sprite = null;
		// Integer halves of the grid size pick the centre cell, so an 11 by 9 grid puts the bubble
		// at cell (5, 4).
		Vector2 position = SpeechBubblePanel.ConvertGridPos(GameManager.gridManager.CurrentGrid, GameManager.gridManager.CurrentGrid.xBlocks / 2, GameManager.gridManager.CurrentGrid.yBlocks / 2);

		SpeechBubblePanel.CreateNew(text, buttons, sprite, ImageAlign.left, position, SpeechBubbleAlign.none, SpeechBubbleType.none);
	}
}
