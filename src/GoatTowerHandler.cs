/*
 * Applies the tower dungeon's extra rules. Enemies spawned at levels 8 to 10, other than the tower
 * bosses, become boss-flagged guardians (at most 45), and their levels are recorded as boss grids.
 * Main-dungeon stairs after the first, up to maxStairs, are taken off the grid and queued. Every
 * fifth guardian death puts the oldest queued stairs back in the root dungeon and marks their
 * destination for a random one-time grid effect on arrival. Worshipping or converting to a god
 * moves a single altar in the root dungeon, and stairs leading from one boss grid to another are
 * blocked.
 */
using System.Collections.Generic;
using UnityEngine;

public class GoatTowerHandler : GameEventHandler
{
	#region class attributes
	/// <summary>
	/// Enemies whose deaths count toward releasing withheld stairs; filled by the spawn handler.
	/// </summary>
	List<EnemyBase> guardians;
	/// <summary>
	/// Levels between which stairs travel is refused; an entry is added per guardian level and per
	/// tower boss spawned outside the main dungeon.
	/// </summary>
	List<GridLevel> bossGrids;
	/// <summary>
	/// Pool of effect ids not yet used. SetGridEffect draws from it without replacement, so the
	/// pool must not be empty when that method is called.
	/// </summary>
	List<int> gridEffects;
	/// <summary>
	/// Destination of the most recently released stairs; consumed by the stairs handler the first
	/// time the player arrives there.
	/// </summary>
	GridLevel nextEffectGrid;
	int guardCount;
	int killCount;
	/// <summary>
	/// SetAltar sets watchAltar; the next AltarSpawnEvent that has an AltarInteraction at its cell
	/// stores that altar here and clears the flag.
	/// </summary>
	PickupBase residentAltar;
	bool watchAltar;
	List<System.Type> bossList;
	bool bossHit;
	/// <summary>
	/// Withheld stairs objects, oldest first. Each one is removed from its grid and killed, but
	/// kept here so it can be restored later.
	/// </summary>
	List<DungeonStairsInteraction> pendingStairs;
	List<GridPos> pendingPos;
	/// <summary>
	/// stairCount counts every stairs spawn in the main dungeon; only spawn numbers 2 to maxStairs
	/// are withheld.
	/// </summary>
	int stairCount;
	int maxStairs;
	#endregion

	public GoatTowerHandler(int _maxStairs) : base(5)
	{
		maxStairs = _maxStairs;
		typeList.Add(typeof(EnemyDeathEvent));
		typeList.Add(typeof(DungeonStairsSpawnEvent));
		typeList.Add(typeof(DungeonStairsEvent));
		typeList.Add(typeof(EnemySpawnEvent));
		typeList.Add(typeof(WorshipGodEvent));
		typeList.Add(typeof(ConvertGodEvent));
		typeList.Add(typeof(AltarSpawnEvent));
		typeList.Add(typeof(RevealEvent));
		bossGrids = new List<GridLevel>();
		guardians = new List<EnemyBase>();
		pendingStairs = new List<DungeonStairsInteraction>();
		pendingPos = new List<GridPos>();
		gridEffects = new List<int>();
		// The pool starts holding the ids 0 to 8.
		for(int i = 0; i < 9; i ++)
		{
			gridEffects.Add(i);
		}
	}

	public virtual void SetGridEffect(GridLevel _grid)
	{
		// Picks a random remaining id and removes it, so the same effect is never applied twice.
		int _i = UnityEngine.Random.Range(0, gridEffects.Count);
		int _effect = gridEffects[_i];
		gridEffects.RemoveAt(_i);
		// Effect 0 queues a RevealEvent for every cell of the grid. Each effect places its message
		// bubble at the player's cell centre.
		if (_effect == 0)
		{
			for (int _x = 0; _x < _grid.xBlocks; _x++)
			{
				for (int _y = 0; _y < _grid.yBlocks; _y++)
				{
					EventManager.AddEvent( new RevealEvent(_grid, _x, _y, false, false) );
				}
			}
			Vector2 _pos = new Vector2(GameManager.player.GridPosX + 0.5f + _grid.transform.position.x, GameManager.player.GridPosY + 0.5f +  _grid.transform.position.y);
			SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("DungeonSign_TowerDungeon_GridEffect_00"), null, ImageAlign.left, _pos, SpeechBubbleAlign.none, SpeechBubbleType.none);
		}
		// Effects 1 to 4 attach an effect type to the enemies present in the grid at this moment;
		// enemies that spawn later do not receive it.
		if (_effect ==  1)
		{
			for (int _x = 0; _x < _grid.xBlocks; _x++)
			{
				for (int _y = 0; _y < _grid.yBlocks; _y++)
				{
					if(_grid.IsEnemy(_x, _y))
					{
						_grid.GetEnemy(_x, _y).Effects.AddEffect(typeof(BloodlessEffect));
					}
				}
			}
			Vector2 _pos = new Vector2(GameManager.player.GridPosX + 0.5f + _grid.transform.position.x, GameManager.player.GridPosY + 0.5f +  _grid.transform.position.y);
			SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("DungeonSign_TowerDungeon_GridEffect_01"), null, ImageAlign.left, _pos, SpeechBubbleAlign.none, SpeechBubbleType.none);
		}
		if (_effect == 2)
		{
			//grid in first strike mode
			for (int _x = 0; _x < _grid.xBlocks; _x++)
			{
				for (int _y = 0; _y < _grid.yBlocks; _y++)
				{
					if(_grid.IsEnemy(_x, _y))
					{
						_grid.GetEnemy(_x, _y).Effects.AddEffect(typeof(FirstStrikeEffect));
					}
				}
			}
			Vector2 _pos = new Vector2(GameManager.player.GridPosX + 0.5f + _grid.transform.position.x, GameManager.player.GridPosY + 0.5f +  _grid.transform.position.y);
			SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("DungeonSign_TowerDungeon_GridEffect_02"), null, ImageAlign.left, _pos, SpeechBubbleAlign.none, SpeechBubbleType.none);
		}
		if (_effect == 3)
		{
			for (int _x = 0; _x < _grid.xBlocks; _x++)
			{
				for (int _y = 0; _y < _grid.yBlocks; _y++)
				{
					if(_grid.IsEnemy(_x, _y))
					{
						_grid.GetEnemy(_x, _y).Effects.AddEffect(typeof(MagicRetaliationEffect));
					}
				}
			}
			Vector2 _pos = new Vector2(GameManager.player.GridPosX + 0.5f + _grid.transform.position.x, GameManager.player.GridPosY + 0.5f +  _grid.transform.position.y);
			SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("DungeonSign_TowerDungeon_GridEffect_03"), null, ImageAlign.left, _pos, SpeechBubbleAlign.none, SpeechBubbleType.none);
		}
		if (_effect == 4)
		{
			for (int _x = 0; _x < _grid.xBlocks; _x++)
			{
				for (int _y = 0; _y < _grid.yBlocks; _y++)
				{
					if(_grid.IsEnemy(_x, _y))
					{
						_grid.GetEnemy(_x, _y).Effects.AddEffect(typeof(NoExperienceEffect));
					}
				}
			}
			Vector2 _pos = new Vector2(GameManager.player.GridPosX + 0.5f + _grid.transform.position.x, GameManager.player.GridPosY + 0.5f +  _grid.transform.position.y);
			SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("DungeonSign_TowerDungeon_GridEffect_04"), null, ImageAlign.left, _pos, SpeechBubbleAlign.none, SpeechBubbleType.none);
		}
		//Glitch
		if (_effect == 5)
		{
			// Effects 5 and 6 target the player through Try events rather than targeting the
			// grid's enemies.
			EventManager.AddEvent( new PlayerTryCorrosionEvent( GameManager.player, null) );
			EventManager.AddEvent( new PlayerTryPoisonEvent( GameManager.player, null) );
			EventManager.AddEvent( new PlayerTryManaBurnEvent( GameManager.player, null) );
			EventManager.AddEvent( new PlayerTryWeakenEvent( GameManager.player ) );
			Vector2 _pos = new Vector2(GameManager.player.GridPosX + 0.5f + _grid.transform.position.x, GameManager.player.GridPosY + 0.5f +  _grid.transform.position.y);
			SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("DungeonSign_TowerDungeon_GridEffect_05"), null, ImageAlign.left, _pos, SpeechBubbleAlign.none, SpeechBubbleType.none);
		}
		//Mortal Vulnerability
		if (_effect == 6)
		{
			EventManager.AddEvent( new PlayerTryCurseEvent( GameManager.player, null) );
			EventManager.AddEvent( new PlayerTryCurseEvent( GameManager.player, null) );
			EventManager.AddEvent( new PlayerTryCurseEvent( GameManager.player, null) );
			Vector2 _pos = new Vector2(GameManager.player.GridPosX + 0.5f + _grid.transform.position.x, GameManager.player.GridPosY + 0.5f +  _grid.transform.position.y);
			SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("DungeonSign_TowerDungeon_GridEffect_06"), null, ImageAlign.left, _pos, SpeechBubbleAlign.none, SpeechBubbleType.none);
		}
	}

	public virtual void SetAltar(GodBase _god)
	{
		// Pactmaker worship never moves the altar.
		if (_god.GetType() == typeof(GodPactmaker))
		{
			return;
		}
		// Default altar cell in the root dungeon's grid, used until an altar exists. After that,
		// the old altar's cell is reused.
		int x = 8;
		int y = 5;
		GridLevel grid = GameManager.gridManager.RootDungeon.MyGrid;

		if (residentAltar != null)
		{	//get rid of the old altar
			x = residentAltar.gridX;
			y = residentAltar.gridY;
			// Clearing Occupied on the old tile frees it once the altar is gone.
			grid.SetGridFlags(new GridPos(x, y), grid.GetGridFlags(new GridPos(x, y)) & ~GridFlags.Occupied);
			// Removes and kills only the first AltarInteraction found on the cell.
			foreach (PickupBase p in grid.GetPickupList(x, y))
			{
				if(p.GetType() == typeof(AltarInteraction))
				{
					grid.RemovePickup(x, y, p);
					p.Kill();
					break;
				}
			}
			residentAltar = null;
		}
		GridPos _pos = new GridPos(x, y);
		if (!grid.AllowsItems(x, y))
		{
			// The new altar goes to the nearest tile that allows items.
			_pos = grid.FindRandomSuitableItemPos(new GridPos(x, y));
			x = _pos.x;
			y = _pos.y;
		}
			//put new altar in here
		if(_god.GetType() == typeof(GodGlowingGuardian))
		{
			EventManager.AddEvent(new AltarSpawnEvent(grid, _pos, new GodGlowingGuardian()));
		}
		if (_god.GetType() == typeof(GodEarthmother))
		{
			EventManager.AddEvent(new AltarSpawnEvent(grid, _pos, new GodEarthmother()));
		}
		if (_god.GetType() == typeof(GodBinlor))
		{
			EventManager.AddEvent(new AltarSpawnEvent(grid, _pos, new GodBinlor()));
		}
		if (_god.GetType() == typeof(GodTikkiTooki))
		{
			EventManager.AddEvent(new AltarSpawnEvent(grid, _pos, new GodTikkiTooki()));
		}
		if (_god.GetType() == typeof(GodMysteraAnnur))
		{
			EventManager.AddEvent(new AltarSpawnEvent(grid, _pos, new GodMysteraAnnur()));
		}
		if (_god.GetType() == typeof(GodTaurog))
		{
			EventManager.AddEvent(new AltarSpawnEvent(grid, _pos, new GodTaurog()));
		}
		if (_god.GetType() == typeof(GodDracul))
		{
			EventManager.AddEvent(new AltarSpawnEvent(grid, _pos, new GodDracul()));
		}
		if (_god.GetType() == typeof(GodJehoraJeheyu))
		{
			EventManager.AddEvent(new AltarSpawnEvent(grid, _pos, new GodJehoraJeheyu()));
		}
		watchAltar = true;
	}

	public virtual void ProcessGameEvent(AltarSpawnEvent _event)
	{
		if (watchAltar)
		{
			// Takes the first AltarInteraction on the spawned cell as the resident altar.
			foreach (PickupBase p in _event.parentLevel.GetPickupList(_event.gridX, _event.gridY))
			{
				if(p.GetType() == typeof(AltarInteraction))
				{
					residentAltar = p;
					watchAltar = false;
					break;
				}
			}
		}
	}

	public virtual void ProcessGameEvent(WorshipGodEvent _event)
	{
		SetAltar(_event.god);
	}

	public virtual void ProcessGameEvent(ConvertGodEvent _event)
	{
		SetAltar(_event.god);
	}

	public virtual void ProcessGameEvent(DungeonStairsSpawnEvent _event)
	{
		if(_event.parentLevel.IsMainDungeon)
		{
			stairCount++;
			// The first main-dungeon stairs always stay in place. For example, with maxStairs 4,
			// the second, third and fourth stairs are withheld and any later ones stay.
			if(stairCount > 1 && stairCount <= maxStairs)
			{
				if (_event.parentLevel.HasPickups(_event.gridX, _event.gridY))
				{
					foreach (PickupBase p in _event.parentLevel.GetPickupList(_event.gridX, _event.gridY))
					{
						if (p.GetType() == typeof(DungeonStairsInteraction))
						{
							pendingStairs.Add((DungeonStairsInteraction)p);
							_event.parentLevel.RemovePickup(p.gridX, p.gridY, p);
							p.Kill();
							break;
						}
					}
				}
			}
		}
	}

	public virtual void ProcessGameEvent(EnemyDeathEvent _event)
	{
		if (guardians.Contains(_event.enemy))
		{	
			killCount++;
			//hit a kill threshold, allow the stairs to the next level to spawn on the current one
			if (killCount == 5)
			{
				// Resetting the count makes every fifth guardian death release one stairs object,
				// taken in spawn order.
				killCount = 0;
				//allow the stairs to spawn in current grid
				PickupBase pu = pendingStairs[0];
				pendingStairs.Remove((DungeonStairsInteraction)pu);
				((DungeonStairsInteraction)pu).RestoreGraphic();
				// The stairs go back to the gridX and gridY they held before removal, in the root
				// dungeon grid.
				pu.PlaceInGrid(GameManager.gridManager.RootDungeon.MyGrid, pu.gridX, pu.gridY);
				//spawn a glow that signifes the arrival of a secret passage
				EventManager.AddEvent( new GlowSpawnEvent(GameManager.gridManager.RootDungeon.MyGrid, new GridPos(pu.gridX, pu.gridY), true));
				//ready to put an effect on the destination of the stairs
				nextEffectGrid = ((DungeonStairsInteraction)pu).destination;
			}
		}

		// When an EasyBerserkerGoat dies, every other EasyBerserkerGoat on the current grid that
		// lacks a BerserkerEffect gains one, added with the value 1f.
		if ((_event.enemy.GetType() == typeof(EasyBerserkerGoat)))
		{
			GridLevel _level = GameManager.gridManager.CurrentGrid;
			for (int _x = 0; _x < _level.xBlocks; _x++)
			{
				for (int _y = 0; _y < _level.yBlocks; _y++)
				{
					EnemyBase _enemy = _level.GetEnemy(_x, _y);
					if (_enemy == null) continue;
					if (_enemy.GetType() != typeof(EasyBerserkerGoat)) continue;
					if (_enemy.Effects.CheckEffect(typeof(BerserkerEffect))) continue;
					_enemy.Effects.AddEffectInstance(typeof(BerserkerEffect), new BerserkerEffect(_enemy.Effects, 1f));
					_enemy.TakeNonLethalDamage(0);
				}
			}
		}
		if ((_event.enemy.GetType() == typeof(Vampire)))
		{
			GridLevel _level = GameManager.gridManager.CurrentGrid;
			for (int _x = 0; _x < _level.xBlocks; _x++)
			{
				for (int _y = 0; _y < _level.yBlocks; _y++)
				{
					EnemyBase _enemy = _level.GetEnemy(_x, _y);
					if (_enemy == null) continue;
					if (_enemy.GetType() != typeof(Vampire) && _enemy.GetType() != typeof(VampireBoss) &&
						_enemy.GetType() != typeof(ViciousVampireBoss)) continue;
						PlayerObject _player = GameManager.player;
						// Vampires within one cell of the player on both axes are skipped. For
						// example, with the player at (4, 4), a vampire at (5, 5) is skipped and
						// one at (6, 5) is handled.
						if(System.Math.Abs(_player.GridPosX - _x) < 2 &&  System.Math.Abs(_player.GridPosY - _y) < 2) continue;
					// Only cells at reveal level 2 are partially concealed, each with a short
					// conceal animation.
					if (_level.terrain[_x, _y].RevealLevel == 2)
					{
						_level.PartiallyConcealGrid(_x, _y);
						EventManager.AddEvent( new AnimConcealEvent(new GridPos(_x, _y), 0.01f));
					}
				}
			}
		}
	}

	public virtual void ProcessGameEvent(EnemySpawnEvent _event)
	{
		if (_event.enemyType == typeof(GoatTowerBoss) || _event.enemyType == typeof(ViciousGoatTowerBoss) )
		{
			// A tower boss spawned in the main dungeon is quietly removed, and only copies spawned
			// elsewhere become boss grids.
			if (_event.parentLevel.IsMainDungeon)
			{
				EnemyBase enemy = _event.parentLevel.GetEnemy(_event.gridX, _event.gridY);
				EventManager.AddEvent(new EnemyQuietRemoveEvent(enemy));
			}
		}
		// Spawn levels 8, 9 and 10 qualify. Once 45 guardians have been recorded, further spawns
		// are left unchanged.
		if( _event.level >= 8 && _event.level <= 10 &&
			_event.enemyType != typeof(GoatTowerBoss) &&
			_event.enemyType != typeof(ViciousGoatTowerBoss) && guardCount < 45)
		{
			
			
			EnemyBase _enemy = _event.parentLevel.GetEnemy(_event.gridX, _event.gridY);
			_enemy.IsBoss = true;
			guardCount++;
			if (!bossGrids.Contains(_event.parentLevel))
			{
				bossGrids.Add(_event.parentLevel);
			}
			guardians.Add(_enemy);
		}

		if(
			_event.enemyType == typeof(GoatTowerBoss) ||
			_event.enemyType == typeof(ViciousGoatTowerBoss))
		{
			if (!_event.parentLevel.IsMainDungeon)
			{
				bossGrids.Add(_event.parentLevel);
			}
		}
	}

	public virtual void ProcessGameEvent(DungeonStairsEvent _event)
	{
		// The grid effect fires on the first arrival at the released stairs' destination and is
		// then cleared.
		if (nextEffectGrid != null && nextEffectGrid == _event.stairs.destination)
		{
			SetGridEffect(nextEffectGrid);
			nextEffectGrid = null;
		}
		// Travel between two boss grids is refused. The player is returned to the stairs' cell in
		// the same way as a blocked descent, with pending MoveEvents rewritten to that cell.
		if (bossGrids.Contains(_event.stairs.ParentLevel) && bossGrids.Contains(_event.stairs.destination))
		{
			GameManager.gridManager.SetCurrentGrid(_event.stairs.ParentLevel);
			List<GameEvent> moveEvents = EventManager.GetUnProcessessedEventsByType(typeof(MoveEvent));
			foreach(GameEvent ge in moveEvents)
			{
				MoveEvent moveEvent = (MoveEvent)ge;
				moveEvent.xGridPos = _event.stairs.gridX;
				moveEvent.yGridPos = _event.stairs.gridY;
			}
			SpeechBubblePanel.CreateNew(
				TextManager.getTextManager().GetText("DungeonSign_TowerDungeon_Forbidden01"),
				null,
				ImageAlign.left,
				new Vector2(_event.stairs.gridX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x,
					_event.stairs.gridY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y),
				SpeechBubbleAlign.none,
				SpeechBubbleType.game_event
				);
		}
	}
}
