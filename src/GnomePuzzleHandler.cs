/*
 * Holds four puzzle handlers, each reacting to the events it lists in typeList. Three of them show
 * a single introductory speech bubble at the first enemy spawn, using messageCount as a once-only
 * flag. GodPuzzleHandler swaps other plants for poison plants as they spawn. On a GodPuzzleEvent
 * it raises an altar for each listed god whose handler is registered, then moves the player onto
 * the triggering item and takes the item off the grid.
 */
using System;

public class GnomePuzzle01Handler : GameEventHandler
{
	private int messageCount;

	private Type dungeonType;
	
	public GnomePuzzle01Handler() : base(5)
	{
		this.typeList.Add(typeof(EnemySpawnEvent));
		this.messageCount = 0;
	}
	
	public virtual void ProcessGameEvent(EnemySpawnEvent _event)
	{
		// messageCount goes from 0 to 1 on the first spawn, so later spawns skip the bubble.
		if (this.messageCount == 0) 
		{
			this.messageCount += 1;
			SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("PuzzleGnome_Message001"), null, ImageAlign.left, new UnityEngine.Vector2(0.0f, 0.0f), SpeechBubbleAlign.none, SpeechBubbleType.none);
		}
	}
}

public class GodPuzzleHandler : GameEventHandler
{
	private int messageCount;

	private Type dungeonType;
	
	public GodPuzzleHandler() : base(5)
	{
		this.typeList.Add(typeof(EnemySpawnEvent));
		this.typeList.Add(typeof(GodPuzzleEvent));
		this.messageCount = 0;
	}
	
	public virtual void ProcessGameEvent(EnemySpawnEvent _event)
	{
		// IsSubclassOf excludes PlantBase itself, and skipping PoisonPlant means the replacement
		// spawn queued below is not replaced again.
		if (_event.enemyType.IsSubclassOf(typeof(PlantBase)) && _event.enemyType != typeof(AcidPlant) && _event.enemyType != typeof(PoisonPlant))
		{
			// The spawned plant is removed quietly from its cell first, so the PoisonPlant can be
			// spawned on the same grid position.
			EventManager.AddEvent(new EnemyQuietRemoveEvent(_event.parentLevel.GetEnemy(_event.gridX, _event.gridY)));
			EventManager.AddEvent(new EnemySpawnEvent(typeof(PoisonPlant), 11, _event.parentLevel, new GridPos(_event.gridX, _event.gridY), null));
		}
	}
	
	public virtual void ProcessGameEvent(GodPuzzleEvent _event)
	{
		// Each registered god handler adds its own altar at the item's cell, so two registered
		// handlers queue two altars on that one cell.
		if (EventManager.GetHandlerByType(typeof(TaurogHandler)) != null)
		{
			EventManager.AddEvent(new AltarSpawnEvent(GameManager.gridManager.CurrentGrid, new GridPos(_event.item.gridX, _event.item.gridY), new GodTaurog()));
		}
		if (EventManager.GetHandlerByType(typeof(MysteraAnnurHandler)) != null)
		{
			EventManager.AddEvent(new AltarSpawnEvent(GameManager.gridManager.CurrentGrid, new GridPos(_event.item.gridX, _event.item.gridY), new GodMysteraAnnur()));
		}
		if (EventManager.GetHandlerByType(typeof(GlowingGuardianHandler)) != null)
		{
			EventManager.AddEvent(new AltarSpawnEvent(GameManager.gridManager.CurrentGrid, new GridPos(_event.item.gridX, _event.item.gridY), new GodGlowingGuardian()));
		}
		if (EventManager.GetHandlerByType(typeof(EarthmotherHandler)) != null)
		{
			EventManager.AddEvent(new AltarSpawnEvent(GameManager.gridManager.CurrentGrid, new GridPos(_event.item.gridX, _event.item.gridY), new GodEarthmother()));
		}
		if (EventManager.GetHandlerByType(typeof(BinlorHandler)) != null)
		{
			EventManager.AddEvent(new AltarSpawnEvent(GameManager.gridManager.CurrentGrid, new GridPos(_event.item.gridX, _event.item.gridY), new GodBinlor()));
		}
		if (EventManager.GetHandlerByType(typeof(JehoraJeheyuHandler)) != null)
		{
			EventManager.AddEvent(new AltarSpawnEvent(GameManager.gridManager.CurrentGrid, new GridPos(_event.item.gridX, _event.item.gridY), new GodJehoraJeheyu()));
		}
		if (EventManager.GetHandlerByType(typeof(TikkiTookiHandler)) != null)
		{
			EventManager.AddEvent(new AltarSpawnEvent(GameManager.gridManager.CurrentGrid, new GridPos(_event.item.gridX, _event.item.gridY), new GodTikkiTooki()));
		}
		if (EventManager.GetHandlerByType(typeof(DraculHandler)) != null)
		{
			EventManager.AddEvent(new AltarSpawnEvent(GameManager.gridManager.CurrentGrid, new GridPos(_event.item.gridX, _event.item.gridY), new GodDracul()));
			// Only when the root dungeon is DraculPuzzleDungeon03 are a second altar at cell (1,
			// 5) and a health pendant at cell (9, 5) added, each with a level-up animation on its
			// cell.
			if (GameManager.gridManager.RootDungeon.GetType() == typeof(DraculPuzzleDungeon03))
			{
				EventManager.AddEvent(new AltarSpawnEvent(GameManager.gridManager.CurrentGrid, new GridPos(1, 5), new GodGlowingGuardian()));
				EventManager.AddEvent(new AnimLevelUpEvent(1, 5, 0.01f));
				EventManager.AddEvent(new ItemSpawnEvent(GameManager.gridManager.CurrentGrid, new GridPos(9, 5), new PuzzleHealthPendantItem()));
				EventManager.AddEvent(new AnimLevelUpEvent(9, 5, 0.01f));
			}
		}
		// After the altars are queued, the player is moved to the item's cell and the item is
		// removed from the grid directly rather than by a queued event.
		EventManager.AddEvent(new MoveEvent(_event.item.gridX, _event.item.gridY));
		GameManager.gridManager.CurrentGrid.RemovePickup(_event.item.gridX, _event.item.gridY, _event.item);
	}
}

public class HalflingPuzzle01Handler : GameEventHandler
{
	private int messageCount;

	private Type dungeonType;
	
	public HalflingPuzzle01Handler() : base(5)
	{
		this.typeList.Add(typeof(EnemySpawnEvent));
		this.messageCount = 0;
	}
	
	public virtual void ProcessGameEvent(EnemySpawnEvent _event)
	{
		// Works like the other once-only spawn bubbles: the count reaches 1 and later spawns show
		// nothing.
		if (this.messageCount == 0) 
		{
			this.messageCount += 1;
			SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("PuzzleHalfling_Message001"), null, ImageAlign.left, new UnityEngine.Vector2(0.0f, 0.0f), SpeechBubbleAlign.none, SpeechBubbleType.none);
		}
	}
}
