/*
 * Turns Binlor's likes and boons into piety changes, each shown through the god's piety message
 * and queued as a PlayerPietyEvent. Boons count revealed walls on the current grid and refuse with
 * a message below their threshold. Otherwise they queue a BinlorWallBlastEvent that breaks the
 * nearest revealed walls. Each wall the blast breaks raises nonPietyGainWallScore before its
 * WallRemoveEvent is queued, and the WallRemoveEvent handler spends that score instead of granting
 * piety, so only other wall removals are rewarded. The maxLevel flag stops the level-up penalty
 * once level 10 has been seen.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class BinlorHandler : BaseGodHandler
{
	public BinlorHandler(GodBase _god) : base(_god)
	{
		// Starts at zero so no removal is silenced; maxLevel is seeded from the current level so a
		// handler built at level 10 never applies the level-up penalty.
		this.nonPietyGainWallScore = 0;
		if (GameManager.player.Level == 10)
		{
			this.maxLevel = true;
		}
		this.typeList.Add(typeof(ToggleDivineWallRemoveEvent));
		this.typeList.Add(typeof(BinlorWallBlastEvent));
		this.typeList.Add(typeof(WallRemoveNoPietyEvent));
		this.typeList.Add(typeof(WallRemoveEvent));
		this.typeList.Add(typeof(MightGlyphCastEvent));
		this.typeList.Add(typeof(LevelUpEvent));
		this.typeList.Add(typeof(PetrifyGlyphCastEvent));
		this.typeList.Add(typeof(BoonStoneSoupEvent));
		this.typeList.Add(typeof(BoonWallWipeEvent));
		this.typeList.Add(typeof(BoonStoneSkinEvent));
		this.typeList.Add(typeof(BoonStoneFormEvent));
		this.typeList.Add(typeof(BoonStoneFistEvent));
		this.typeList.Add(typeof(BoonStoneHeartEvent));
		this.typeList.Add(typeof(OnWorshipEvent));
	}

	public virtual void ProcessGameEvent(ToggleDivineWallRemoveEvent _event)
	{
	}

	/// <summary>
	/// Euclidean distance between cells, used only for ordering; (0,0) to (3,4) gives 5.
	/// </summary>
	protected float CheckDistance(GridPos g1, GridPos g2)
	{
		return Mathf.Sqrt((float)((g1.x - g2.x) * (g1.x - g2.x) + (g1.y - g2.y) * (g1.y - g2.y)));
	}

	public virtual void ProcessGameEvent(BinlorWallBlastEvent _event)
	{
		GridPos playerPos = new GridPos(_event.player.GridPosX, _event.player.GridPosY);
		List<GridPos> nearestWalls = new List<GridPos>();
		for (int x = 0; x < GameManager.gridManager.CurrentGrid.xBlocks; x++)
		{
			for (int y = 0; y < GameManager.gridManager.CurrentGrid.yBlocks; y++)
			{
				if (GameManager.gridManager.CurrentGrid.IsWall(x, y) && GameManager.gridManager.CurrentGrid.IsRevealed(x, y))
				{
					// Insertion sort by distance, with the search capped at numWalls. A wall no
					// farther than one of the first numWalls entries goes before it, ties
					// included, while farther walls land at index numWalls. With numWalls 2 and
					// distances [1, 2, 5], a wall at 3 stops at index 2, giving [1, 2, 3, 5]; only
					// the first numWalls entries are kept in order.
					int index = 0;
					while (index < nearestWalls.Count && index < _event.numWalls)
					{
						if (this.CheckDistance(new GridPos(x, y), playerPos) <= this.CheckDistance(nearestWalls[index], playerPos))
						{
							break;
						}
						index++;
					}
					nearestWalls.Insert(index, new GridPos(x, y));
				}
			}
		}
		// Takes the front of the list each pass; once the list is empty the remaining passes do
		// nothing, so fewer than numWalls revealed walls means fewer removals.
		for (int i = 0; i < _event.numWalls; i++)
		{
			if (nearestWalls.Count > 0)
			{
				GridLevel currentGrid = GameManager.gridManager.CurrentGrid;
				// The second call re-reads Flags, so the cell ends up with Destructible cleared
				// and Passable set.
				currentGrid.SetGridFlags(nearestWalls[0], currentGrid.terrain[nearestWalls[0].x, nearestWalls[0].y].Flags & ~GridFlags.Destructible);
				currentGrid.SetGridFlags(nearestWalls[0], currentGrid.terrain[nearestWalls[0].x, nearestWalls[0].y].Flags | GridFlags.Passable);
				// Raised before queueing so the WallRemoveEvent below is absorbed by the counter
				// instead of granting piety.
				this.nonPietyGainWallScore++;
				EventManager.AddEvent(new WallRemoveEvent(currentGrid, new GridPos(nearestWalls[0].x, nearestWalls[0].y)));
				nearestWalls.RemoveAt(0);
			}
		}
	}

	public virtual void ProcessGameEvent(WallRemoveEvent _event)
	{
		// Spends one unit of the counter per event while it is positive. Example: a blast of 3
		// walls leaves the score at 3; their three WallRemoveEvents bring it back to 0 with no
		// piety, and the next ordinary removal grants 5.
		if (this.nonPietyGainWallScore <= 0)
		{
			this.god.AddPietyMessage(TextManager.getTextManager().GetText("GodHappy_Binlor_01"), 5);
			EventManager.AddEvent(new PlayerPietyEvent(GameManager.player, 5));
			EventManager.AddEvent(new CodexAddGodLikeEntryEvent("GodHappy_Binlor_01"));
		}
		else
		{
			this.nonPietyGainWallScore--;
		}
	}

	public virtual void ProcessGameEvent(WallRemoveNoPietyEvent _event)
	{
		// Re-issues the removal as a WallRemoveEvent with one unit of counter prepaid, so it
		// grants no piety.
		this.nonPietyGainWallScore++;
		EventManager.AddEvent(new WallRemoveEvent(_event.grid, _event.pos));
	}

	public virtual void ProcessGameEvent(MightGlyphCastEvent _event)
	{
		this.god.AddPietyMessage(TextManager.getTextManager().GetText("GodHappy_Binlor_02"), 1);
		EventManager.AddEvent(new PlayerPietyEvent(GameManager.player, 1));
		EventManager.AddEvent(new CodexAddGodLikeEntryEvent("GodHappy_Binlor_02"));
	}

	public virtual void ProcessGameEvent(LevelUpEvent _event)
	{
		// Checked before maxLevel is refreshed, so the event that first finds level 10 is still
		// penalised unless the constructor had already seen level 10.
		if (!this.maxLevel)
		{
			this.god.AddPietyMessage(TextManager.getTextManager().GetText("GodAngry_Binlor_01"), -10);
			EventManager.AddEvent(new PlayerPietyEvent(GameManager.player, -10));
			EventManager.AddEvent(new CodexAddGodLikeEntryEvent("GodAngry_Binlor_01"));
		}
		if (GameManager.player.Level == 10)
		{
			this.maxLevel = true;
		}
	}

	public virtual void ProcessGameEvent(PetrifyGlyphCastEvent _event)
	{
		// Only a cast with no target costs piety.
		if (_event.target == null)
		{
			this.god.AddPietyMessage(TextManager.getTextManager().GetText("GodAngry_Binlor_02"), -5);
			EventManager.AddEvent(new PlayerPietyEvent(GameManager.player, -5));
			EventManager.AddEvent(new CodexAddGodLikeEntryEvent("GodAngry_Binlor_02"));
		}
	}

	public virtual void ProcessGameEvent(BoonStoneSoupEvent _event)
	{
		_event.god.SetBoonUsed(_event);
		PlayerObject player = GameManager.player;
		WallBlastGlyph wallBlastGlyph = new WallBlastGlyph();
		// The glyph is given zero Value and ConversionValue, then spawned on the player's own
		// cell, followed by a MoveEvent to that same cell.
		wallBlastGlyph.ConversionValue = 0;
		wallBlastGlyph.Value = 0;
		EventManager.AddEvent(new ItemSpawnEvent(GameManager.gridManager.CurrentGrid, new GridPos(player.GridPosX, player.GridPosY), wallBlastGlyph));
		EventManager.AddEvent(new MoveEvent(player.GridPosX, player.GridPosY));
		this.god.AddPietyMessage(TextManager.getTextManager().GetText("God_PietyLog_Boon"), -_event.pietyCost);
		EventManager.AddEvent(new PlayerPietyEvent(GameManager.player, -_event.pietyCost, true));
	}

	public virtual void ProcessGameEvent(BoonWallWipeEvent _event)
	{
		int revealedWalls = GameManager.gridManager.CurrentGrid.CountRevealedWalls();
		// Needs at least 3 revealed walls; below that only a message is shown, and the boon is
		// neither marked used nor charged.
		if (revealedWalls >= 3)
		{
			_event.god.SetBoonUsed(_event);
			EventManager.AddEvent(new BinlorWallBlastEvent(GameManager.player, 3));
			GameEventHandler firstStrikeHandler = EventManager.GetHandlerByType(typeof(OnceOffFirstStrikeHandler));
			// Adds the once-off handler only when none is registered and the player has neither
			// first-strike effect, so repeated use does not stack it.
			if (firstStrikeHandler == null && !GameManager.player.Effects.CheckEffect(typeof(OnceOffFirstStrikeEffect)) && !GameManager.player.Effects.CheckEffect(typeof(FirstStrikeEffect)))
			{
				EventManager.AddHandler(new OnceOffFirstStrikeHandler());
			}
			this.god.AddPietyMessage(TextManager.getTextManager().GetText("God_PietyLog_Boon"), -_event.pietyCost);
			EventManager.AddEvent(new PlayerPietyEvent(GameManager.player, -_event.pietyCost, true));
		}
		else
		{
			EventManager.AddEvent(new UIShowMessageEvent(TextManager.getTextManager().GetText("GodMessage_Binlor_01")));
		}
	}

	public virtual void ProcessGameEvent(BoonStoneSkinEvent _event)
	{
		int revealedWalls = GameManager.gridManager.CurrentGrid.CountRevealedWalls();
		// Clamping to 3 before the >= 3 test means the boon needs at least 3 walls and always
		// blasts exactly 3; 7 revealed walls give 3 blasts and 3 StoneSkinEffect additions.
		if (revealedWalls > 3)
		{
			revealedWalls = 3;
		}
		if (revealedWalls >= 3)
		{
			_event.god.SetBoonUsed(_event);
			EventManager.AddEvent(new BinlorWallBlastEvent(GameManager.player, revealedWalls));
			for (int i = 0; i < revealedWalls; i++)
			{
				GameManager.player.Effects.AddEffect(typeof(StoneSkinEffect));
			}
			GameManager.player.Effects.AddEffectInstance(typeof(MagicResistEffect), new MagicResistEffect(GameManager.player.Effects, 3f, GameManager.player.MaxResistance));
			this.god.AddPietyMessage(TextManager.getTextManager().GetText("God_PietyLog_Boon"), -_event.pietyCost);
			EventManager.AddEvent(new PlayerPietyEvent(GameManager.player, -_event.pietyCost, true));
		}
		else
		{
			EventManager.AddEvent(new UIShowMessageEvent(TextManager.getTextManager().GetText("GodMessage_Binlor_01")));
		}
	}

	public virtual void ProcessGameEvent(BoonStoneFormEvent _event)
	{
		int revealedWalls = GameManager.gridManager.CurrentGrid.CountRevealedWalls();
		// Threshold and blast count are both 10 here; Stone Fist below uses 20 and Stone Heart 15.
		if (revealedWalls >= 10)
		{
			_event.god.SetBoonUsed(_event);
			EventManager.AddEvent(new BinlorWallBlastEvent(GameManager.player, 10));
			GameManager.player.Effects.AddEffect(typeof(StoneFormEffect));
			GameManager.player.Effects.AddEffectInstance(typeof(MagicResistEffect), new MagicResistEffect(GameManager.player.Effects, 5f, GameManager.player.MaxResistance));
			this.god.AddPietyMessage(TextManager.getTextManager().GetText("God_PietyLog_Boon"), -_event.pietyCost);
			EventManager.AddEvent(new PlayerPietyEvent(GameManager.player, -_event.pietyCost, true));
		}
		else
		{
			EventManager.AddEvent(new UIShowMessageEvent(TextManager.getTextManager().GetText("GodMessage_Binlor_01")));
		}
	}

	public virtual void ProcessGameEvent(BoonStoneFistEvent _event)
	{
		int revealedWalls = GameManager.gridManager.CurrentGrid.CountRevealedWalls();
		if (revealedWalls >= 20)
		{
			_event.god.SetBoonUsed(_event);
			EventManager.AddEvent(new BinlorWallBlastEvent(GameManager.player, 20));
			KnockBackEffect knockBackEffect = new KnockBackEffect(GameManager.player.Effects, 50);
			GameManager.player.Effects.AddEffectInstance(typeof(KnockBackEffect), knockBackEffect);
			GameManager.player.Effects.AddEffectInstance(typeof(MagicResistEffect), new MagicResistEffect(GameManager.player.Effects, 5f, GameManager.player.MaxResistance));
			this.god.AddPietyMessage(TextManager.getTextManager().GetText("God_PietyLog_Boon"), -_event.pietyCost);
			EventManager.AddEvent(new PlayerPietyEvent(GameManager.player, -_event.pietyCost, true));
		}
		else
		{
			EventManager.AddEvent(new UIShowMessageEvent(TextManager.getTextManager().GetText("GodMessage_Binlor_01")));
		}
	}

	public virtual void ProcessGameEvent(BoonStoneHeartEvent _event)
	{
		int revealedWalls = GameManager.gridManager.CurrentGrid.CountRevealedWalls();
		if (revealedWalls >= 15)
		{
			_event.god.SetBoonUsed(_event);
			EventManager.AddEvent(new BinlorWallBlastEvent(GameManager.player, 15));
			GridLevel currentGrid = GameManager.gridManager.CurrentGrid;
			for (int x = 0; x < currentGrid.xBlocks; x++)
			{
				for (int y = 0; y < currentGrid.yBlocks; y++)
				{
					// Only enemies on revealed cells are touched, and only a resist effect whose
					// resistancePercentage is below 100 is passed to RemoveEffectInstance with a
					// new instance built from 5 and 100; an enemy at 100 or more keeps it as is.
					if (GameManager.gridManager.CurrentGrid.IsRevealed(x, y))
					{
						EnemyBase enemy = GameManager.gridManager.CurrentGrid.GetEnemy(x, y);
						if (enemy != null)
						{
							if (enemy.Effects.CheckEffect(typeof(PhysicalResistEffect)) && ((PhysicalResistEffect)enemy.Effects.GetEffectInstance(typeof(PhysicalResistEffect))).resistancePercentage < 100)
							{
								enemy.Effects.RemoveEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(enemy.Effects, 5f, 100));
							}
							if (enemy.Effects.CheckEffect(typeof(MagicResistEffect)) && ((MagicResistEffect)enemy.Effects.GetEffectInstance(typeof(MagicResistEffect))).resistancePercentage < 100)
							{
								enemy.Effects.RemoveEffectInstance(typeof(MagicResistEffect), new MagicResistEffect(enemy.Effects, 5f, 100));
							}
						}
					}
				}
			}
			GameManager.player.Effects.AddEffectInstance(typeof(MagicResistEffect), new MagicResistEffect(GameManager.player.Effects, 3f, GameManager.player.MaxResistance));
			this.god.AddPietyMessage(TextManager.getTextManager().GetText("God_PietyLog_Boon"), -_event.pietyCost);
			EventManager.AddEvent(new PlayerPietyEvent(GameManager.player, -_event.pietyCost, true));
		}
		else
		{
			EventManager.AddEvent(new UIShowMessageEvent(TextManager.getTextManager().GetText("GodMessage_Binlor_01")));
		}
	}

	public virtual void ProcessGameEvent(OnWorshipEvent _event)
	{
		PlayerObject player = GameManager.player;
		KnockBackGlyph knockBackGlyph = new KnockBackGlyph();
		knockBackGlyph.ConversionValue = 0;
		knockBackGlyph.Value = 0;
		EventManager.AddEvent(new ItemSpawnEvent(GameManager.gridManager.CurrentGrid, new GridPos(player.GridPosX, player.GridPosY), knockBackGlyph));
		EventManager.AddEvent(new MoveEvent(player.GridPosX, player.GridPosY));
		// Piety is counted on the root dungeon's grid, not the current one. Revealed cells are
		// divided by 10 with integer division, so 347 revealed cells give 34 and fewer than 10
		// give 0, yet the event is still queued.
		GridLevel rootGrid = GameManager.gridManager.RootDungeon.MyGrid;
		int piety = 0;
		for (int x = 0; x < rootGrid.xBlocks; x++)
		{
			for (int y = 0; y < rootGrid.yBlocks; y++)
			{
				if (rootGrid.IsRevealed(x, y))
				{
					piety++;
				}
			}
		}
		piety /= 10;
		this.god.AddPietyMessage(TextManager.getTextManager().GetText("GodOnWorship_Binlor"), piety);
		EventManager.AddEvent(new PlayerPietyEvent(GameManager.player, piety));
	}

	/// <summary>
	/// Number of upcoming WallRemoveEvents that should grant no piety; raised by blasts and
	/// no-piety removals, lowered by each WallRemoveEvent while positive.
	/// </summary>
	private int nonPietyGainWallScore;

	/// <summary>
	/// Set once level 10 has been seen; after that level-ups cost no piety.
	/// </summary>
	private bool maxLevel;
}
