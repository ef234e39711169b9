/*
 * Shows the hint bubbles of a puzzle tutorial in response to game events. messageCount orders a
 * chain of three hints: the first enemy spawn, then a move to cell (3,4), then an attack on a
 * PuzzleGorgon01, each needing the one before. petrifyCount limits the petrify hint to the first
 * petrify glyph cast on a GooBlob. The level-up and boss-death hints are shown each time their
 * condition holds.
 */
using Ionic.Zlib;
using UnityEngine;

public class TutorialPuzzle05Handler : GameEventHandler {
	
	/// <summary>
	/// 0 before any hint, 1 after the spawn hint, 2 after the move hint, 3 after the attack hint;
	/// no handler resets it.
	/// </summary>
	private int messageCount;
	private int petrifyCount;

	public TutorialPuzzle05Handler() : base(5) {
		typeList.Add(typeof(EnemySpawnEvent));
		typeList.Add(typeof(EnemyDeathEvent));
		typeList.Add(typeof(PetrifyGlyphCastEvent));
		typeList.Add(typeof(AttackEvent));
		typeList.Add(typeof(MoveEvent));
		typeList.Add(typeof(LevelUpEvent));
		messageCount = 0;
		petrifyCount = 0;
	}
	
	public virtual void ProcessGameEvent (EnemySpawnEvent _event) {		
		// Only the first EnemySpawnEvent shows the hint; later spawns find messageCount already at
		// 1 or more.
		if (messageCount == 0) {
			messageCount++;
			SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("PuzzleTutorial_Message021"), null, 
				ImageAlign.left, SpeechBubblePanel.ConvertGridPos(GameManager.gridManager.CurrentGrid, 3, 4), 
				SpeechBubbleAlign.up, SpeechBubbleType.game_event);
		}
	}	
	
	public virtual void ProcessGameEvent (EnemyDeathEvent _event) {		
		// No counter here, so the message shows on every death of a TutorialPuzzleBoss05.
		if (_event.enemy.GetType() == typeof(TutorialPuzzleBoss05)) {
			SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("PuzzleTutorial_Message028"), null, 
				ImageAlign.left, SpeechBubblePanel.ConvertGridPos(GameManager.gridManager.CurrentGrid, 4, 0), 
				SpeechBubbleAlign.up, SpeechBubbleType.game_event);
		}
	}
	
	public virtual void ProcessGameEvent (PetrifyGlyphCastEvent _event) {		
		// The null check comes first, so GetType is never called on a missing target.
		if (petrifyCount == 0 && _event.target != null && _event.target.GetType() == typeof(GooBlob)) {
			petrifyCount++;
			// Placed at a fixed world position rather than a converted grid cell.
			SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("PuzzleTutorial_Message023"), null, 
				ImageAlign.left, new Vector2(20.0f, 14.0f), 
				SpeechBubbleAlign.left, SpeechBubbleType.game_event);
		}
	}
	
	/// <summary>
	/// Reaching level 2 shows two bubbles at once, one anchored on the player's current cell.
	/// </summary>
	public virtual void ProcessGameEvent (LevelUpEvent _event) {		
		if (_event.level == 2) {
			SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("PuzzleTutorial_Message026"), null, 
				ImageAlign.left, SpeechBubblePanel.ConvertGridPos(GameManager.gridManager.CurrentGrid, 4, 0), 
				SpeechBubbleAlign.up, SpeechBubbleType.game_event);
			SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("PuzzleTutorial_Message025"), null, 
				ImageAlign.left, SpeechBubblePanel.ConvertGridPos(GameManager.gridManager.CurrentGrid, GameManager.player.GridPosX, GameManager.player.GridPosY), 
				SpeechBubbleAlign.down, SpeechBubbleType.game_event);
		}
		if (_event.level == 3) {
			SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("PuzzleTutorial_Message027"), null, 
				ImageAlign.left, new Vector2(20.0f, 2.0f), 
				SpeechBubbleAlign.left, SpeechBubbleType.game_event);
		}
	}	
	
	public virtual void ProcessGameEvent (MoveEvent _event) {		
		// A move to (3,4) before the spawn hint leaves messageCount at 0 and shows nothing.
		if (_event.xGridPos == 3 && _event.yGridPos == 4 && messageCount == 1) {
			messageCount++;
			SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("PuzzleTutorial_Message022"), null, 
				ImageAlign.left, SpeechBubblePanel.ConvertGridPos(GameManager.gridManager.CurrentGrid, 2, 3), 
				SpeechBubbleAlign.down, SpeechBubbleType.game_event);
		}
	}	
	
	/// <summary>
	/// Needs the move hint first, so attacking the PuzzleGorgon01 earlier shows nothing.
	/// </summary>
	public virtual void ProcessGameEvent (AttackEvent _event) {		
		if (messageCount == 2 && _event.enemy.GetType() == typeof(PuzzleGorgon01)) {
			messageCount++;
			SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("PuzzleTutorial_Message024"), null, 
				ImageAlign.left, SpeechBubblePanel.ConvertGridPos(GameManager.gridManager.CurrentGrid, _event.enemy.GridPosX, _event.enemy.GridPosY), 
				SpeechBubbleAlign.down, SpeechBubbleType.game_event);
		}
	}	
}
