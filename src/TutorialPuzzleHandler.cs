/*
 * Drives four tutorial levels by showing speech bubbles as enemies spawn and die and as glyphs are
 * picked up, cast or converted. Each handler keeps messageCount, which the first enemy spawn moves
 * from 0 to 1. In the first and third handlers each enemy death adds one more, so those bubbles
 * depend on how many deaths have happened. Positions come either from grid cells through
 * ConvertGridPos or from fixed vectors.
 */
using UnityEngine;

public class TutorialPuzzle01Handler : GameEventHandler
{
	private int messageCount;

	public TutorialPuzzle01Handler() : base(5)
	{
		this.typeList.Add(typeof(EnemySpawnEvent));
		this.typeList.Add(typeof(EnemyDeathEvent));
		this.messageCount = 0;
	}
	
	/// <summary>
	/// messageCount serves as both the once-only flag and the death counter, so spawns after the
	/// first leave it unchanged.
	/// </summary>
	public virtual void ProcessGameEvent(EnemySpawnEvent _event)
	{
		if (this.messageCount == 0) 
		{
			this.messageCount += 1;
			SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("PuzzleTutorial_Message001"), null, ImageAlign.left, SpeechBubblePanel.ConvertGridPos(GameManager.gridManager.CurrentGrid, 2, 0), SpeechBubbleAlign.down, SpeechBubbleType.game_event);
		}
		// Every spawn, not just the first, queues removal of death protection while a
		// PlayerDeathProtectionHandler is registered.
		GameEventHandler handler = EventManager.GetHandlerByType(typeof(PlayerDeathProtectionHandler));
		if (handler != null)
		{
			EventManager.AddEvent(new DeathProtectionRemoveEvent());
		}
	}
	
	public virtual void ProcessGameEvent(EnemyDeathEvent _event)
	{
		// After the first spawn has set the count to 1, deaths 1, 2, 5 and 6 reach counts 2, 3, 6
		// and 7 and show messages 002 to 005; other deaths show nothing.
		this.messageCount += 1;
		if (this.messageCount == 2) 
		{
			SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("PuzzleTutorial_Message002"), null, ImageAlign.left, SpeechBubblePanel.ConvertGridPos(GameManager.gridManager.CurrentGrid, 3, 0), SpeechBubbleAlign.down, SpeechBubbleType.game_event);
		}
		if (this.messageCount == 3) 
		{
			// Fixed vectors such as (20, 12) are used as given, not converted from grid cells.
			SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("PuzzleTutorial_Message003"), null, ImageAlign.left, new UnityEngine.Vector2(20.0f, 12.0f), SpeechBubbleAlign.left, SpeechBubbleType.game_event);
		}
		if (this.messageCount == 6) 
		{
			SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("PuzzleTutorial_Message004"), null, ImageAlign.left, SpeechBubblePanel.ConvertGridPos(GameManager.gridManager.CurrentGrid, 0, 2), SpeechBubbleAlign.down, SpeechBubbleType.game_event);
		}
		if (this.messageCount == 7) 
		{
			SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("PuzzleTutorial_Message005"), null, ImageAlign.left, SpeechBubblePanel.ConvertGridPos(GameManager.gridManager.CurrentGrid, 0, 2), SpeechBubbleAlign.down, SpeechBubbleType.game_event);
		}
	}
}

public class TutorialPuzzle02Handler : GameEventHandler
{
	private int messageCount;

	public TutorialPuzzle02Handler() : base(5)
	{
		this.typeList.Add(typeof(EnemySpawnEvent));
		this.typeList.Add(typeof(EnemyDeathEvent));
		this.messageCount = 0;
	}
	
	public virtual void ProcessGameEvent(EnemySpawnEvent _event)
	{
		// Only the first spawn shows message 006; deaths don't change messageCount here, so it
		// only ever reaches 1.
		if (this.messageCount == 0) 
		{
			this.messageCount += 1;
			SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("PuzzleTutorial_Message006"), null, ImageAlign.left, new UnityEngine.Vector2(20.0f, 12.0f), SpeechBubbleAlign.left, SpeechBubbleType.game_event);
		}
	}
	
	public virtual void ProcessGameEvent(EnemyDeathEvent _event)
	{
		// Exact type checks mean subclasses of Vampire or MeatMan get no bubble; the Vampire
		// bubble follows the dead enemy's cell.
		if (_event.enemy.GetType() == typeof(Vampire)) 
		{
			SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("PuzzleTutorial_Message007"), null, ImageAlign.left, SpeechBubblePanel.ConvertGridPos(GameManager.gridManager.CurrentGrid, _event.enemy.GridPosX, _event.enemy.GridPosY), SpeechBubbleAlign.right, SpeechBubbleType.game_event);
		}
		if (_event.enemy.GetType() == typeof(MeatMan)) 
		{
			SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("PuzzleTutorial_Message008"), null, ImageAlign.left, SpeechBubblePanel.ConvertGridPos(GameManager.gridManager.CurrentGrid, 2, 4), SpeechBubbleAlign.up, SpeechBubbleType.game_event);
		}
	}
}

public class TutorialPuzzle03Handler : GameEventHandler
{
	private int messageCount;

	public TutorialPuzzle03Handler() : base(5)
	{
		this.typeList.Add(typeof(EnemySpawnEvent));
		this.typeList.Add(typeof(EnemyDeathEvent));
		this.messageCount = 0;
	}
	
	public virtual void ProcessGameEvent(EnemySpawnEvent _event)
	{
		if (this.messageCount == 0) 
		{
			this.messageCount += 1;
			// The first spawn opens two bubbles at once, at cells (1, 1) and (1, 0), each with its
			// own text width limit.
			SpeechBubblePanel bubble = SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("PuzzleTutorial_Message010"), null, ImageAlign.left, SpeechBubblePanel.ConvertGridPos(GameManager.gridManager.CurrentGrid, 1, 1), SpeechBubbleAlign.left, SpeechBubbleType.game_event);
			bubble.MaxTextWidth = 6.0f;
			bubble = SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("PuzzleTutorial_Message009"), null, ImageAlign.left, SpeechBubblePanel.ConvertGridPos(GameManager.gridManager.CurrentGrid, 1, 0), SpeechBubbleAlign.right, SpeechBubbleType.game_event);
			bubble.MaxTextWidth = 7.0f;
		}
	}
	
	public virtual void ProcessGameEvent(EnemyDeathEvent _event)
	{
		// Counts 4, 5 and 6 correspond to the third, fourth and fifth deaths after the first
		// spawn.
		this.messageCount += 1;
		if (this.messageCount == 4) 
		{
			SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("PuzzleTutorial_Message011"), null, ImageAlign.left, SpeechBubblePanel.ConvertGridPos(GameManager.gridManager.CurrentGrid, 1, 5), SpeechBubbleAlign.up, SpeechBubbleType.game_event);
		}
		if (this.messageCount == 5) 
		{
			SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("PuzzleTutorial_Message012"), null, ImageAlign.left, new UnityEngine.Vector2(20.0f, 11.0f), SpeechBubbleAlign.left, SpeechBubbleType.game_event);
		}
		if (this.messageCount == 6) 
		{
			// The final bubble has no alignment or type and sits at the zero vector.
			SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("PuzzleTutorial_Message013"), null, ImageAlign.left, new UnityEngine.Vector2(0.0f, 0.0f), SpeechBubbleAlign.none, SpeechBubbleType.none);
		}
	}
}

public class TutorialPuzzle04Handler : GameEventHandler
{
	private int messageCount;

	private int knockCount;

	public TutorialPuzzle04Handler() : base(5)
	{
		this.typeList.Add(typeof(EnemySpawnEvent));
		// Five event types are listed, one per ProcessGameEvent overload below.
		this.typeList.Add(typeof(PlayerConvertItemEvent));
		this.typeList.Add(typeof(SwapGlyphCastEvent));
		this.typeList.Add(typeof(LevelUpEvent));
		this.typeList.Add(typeof(InventoryAddItemEvent));
		this.messageCount = 0;
		this.knockCount = 0;
	}
	
	public virtual void ProcessGameEvent(EnemySpawnEvent _event)
	{
		if (this.messageCount == 0) 
		{
			this.messageCount += 1;
			SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("PuzzleTutorial_Message014"), null, ImageAlign.left, SpeechBubblePanel.ConvertGridPos(GameManager.gridManager.CurrentGrid, 6, 1), SpeechBubbleAlign.up, SpeechBubbleType.game_event);
		}
		// Runs on every spawn, removing the FireballGlyph that GetItemByType finds in the
		// inventory.
		GameManager.player.Inventory.RemoveItem(GameManager.player.Inventory.GetItemByType(typeof(FireballGlyph)));
	}
	
	public virtual void ProcessGameEvent(InventoryAddItemEvent _event)
	{
		// These bubbles show each time a SwapGlyph or KnockBackGlyph is added, not only the first
		// time.
		if (_event.item.GetType() == typeof(SwapGlyph)) 
		{
			SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("PuzzleTutorial_Message015"), null, ImageAlign.left, SpeechBubblePanel.ConvertGridPos(GameManager.gridManager.CurrentGrid, 6, 2), SpeechBubbleAlign.up, SpeechBubbleType.game_event);
		}
		if (_event.item.GetType() == typeof(KnockBackGlyph)) 
		{
			SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("PuzzleTutorial_Message019"), null, ImageAlign.left, SpeechBubblePanel.ConvertGridPos(GameManager.gridManager.CurrentGrid, 3, 2), SpeechBubbleAlign.down, SpeechBubbleType.game_event);
		}
	}
	
	public virtual void ProcessGameEvent(SwapGlyphCastEvent _event)
	{
		// Only the first swap cast after the opening bubble shows message 017, since the count
		// then moves to 2.
		if (this.messageCount == 1) 
		{
			this.messageCount += 1;
			SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("PuzzleTutorial_Message017"), null, ImageAlign.left, new UnityEngine.Vector2(20.0f, 2.0f), SpeechBubbleAlign.left, SpeechBubbleType.game_event);
		}
	}
	
	public virtual void ProcessGameEvent(PlayerConvertItemEvent _event)
	{
		// Converting a SwapGlyph shows message 018 each time, whatever messageCount is.
		if (_event.item.GetType() == typeof(SwapGlyph)) 
		{
			SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("PuzzleTutorial_Message018"), null, ImageAlign.left, new UnityEngine.Vector2(20.0f, 15.0f), SpeechBubbleAlign.left, SpeechBubbleType.game_event);
		}
	}

	public virtual void ProcessGameEvent(LevelUpEvent _event)
	{
		// Every level up shows message 020; nothing limits it to once.
		SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("PuzzleTutorial_Message020"), null, ImageAlign.left, new UnityEngine.Vector2(0.0f, 0.0f), SpeechBubbleAlign.left, SpeechBubbleType.none);
	}
}
