/*
 * Pairs the dungeon's root level with a 20 by 20 mirror level, myLevel, which shares its layout
 * and which the player is sent into while cursed. The mirror is built once during the root's item
 * generation. It receives Shades, a CursedShadeBoss and ErodePlants under root pickups, and is
 * kept in step by echoing reveals, walls, terrain reapplies and petrified sprites between the two
 * levels. Curse, cure and lock events switch the current grid, and TransposeStuff carries weaker
 * enemies and some pickups across on each switch. Killing the CursedShadeBoss lets
 * DesertDragonLockCurseEvent end the swaps for good.
 */
using UnityEngine;
using System.Collections.Generic;


public class DesertDragonDungeonHandler : GameEventHandler
{
	
	private GridLevel myLevel;
	private GridLevel rootLevel;
	/// <summary>
	/// Set on the first lifesteal, so its speech shows once.
	/// </summary>
	private bool lifeStolen = false;
	/// <summary>
	/// Cleared by the lock event; while true, a curse on the root sends the player into the mirror.
	/// </summary>
	private bool curseRealm = true;
	/// <summary>
	/// True until the CursedShadeBoss dies; the lock event does nothing before that.
	/// </summary>
	private bool curseBoss = true;
	
	public DesertDragonDungeonHandler() : base(10) {
		typeList.Add(typeof(LevelUpEvent));
		typeList.Add(typeof(ItemGenerationEvent));
		typeList.Add(typeof(ItemPlacementEvent));
		typeList.Add(typeof(DesertDragonSpawnPlantsEvent));
		typeList.Add(typeof(PlayerCursedEvent));
		typeList.Add(typeof(PlayerCurseCureEvent));		
		typeList.Add(typeof(PlayerLifeStolenEvent));		
		typeList.Add(typeof(DesertDragonLockCurseEvent));		
		
		typeList.Add(typeof(EnemySpawnEvent));		
		typeList.Add(typeof(EnemyDeathEvent));	
				
		typeList.Add(typeof(RevealEvent));
		typeList.Add(typeof(WallAddEvent));
		typeList.Add(typeof(WallRemoveEvent));	
		
		typeList.Add(typeof(EnemyPetrifyEvent));	
		typeList.Add(typeof(TerrainReApplyEvent));	
		
		typeList.Add(typeof(AltarSpawnEvent));

	}
	
	public virtual void ProcessGameEvent(ItemGenerationEvent _event)
	{
		// Runs once: later events find myLevel set, and only the root builder's event counts.
		if (myLevel == null && _event.parentBuilder.IsRoot)
		{
			rootLevel = _event.parentBuilder.MyGrid;
		
			myLevel = GridLevel.CreateNew(20, 20, false);
			myLevel.ResetGrid();
			
			GridPos pos = new GridPos();
	    	for (int x = 0; x < myLevel.xBlocks; x++)
	    	{
	      		for (int y = 0; y < myLevel.yBlocks; y++)
	      		{
					pos.x = x;
					pos.y = y;
	      			// Copies by index, so it relies on the root being at least 20 by 20.
	      			myLevel.SetGridFlags(pos, rootLevel.GetGridFlags(pos));
					
					
					// Fighters see markers on the mirror for root enemies at the player's level,
					// on cells the mirror has not revealed.
					if (GameManager.player.Class.GetType() == typeof(ClassFighter))
					{ 
						EnemyBase check = rootLevel.GetEnemy(x, y); 
						if (check != null && check.Level == GameManager.player.Level && !myLevel.IsRevealed(x, y))
						{
							new GenericEnemyIndicator(myLevel, x, y); 
						}
					}
					
					
					
					if (rootLevel.IsEnemy(x, y) && rootLevel.GetEnemy(x, y).GetType() == typeof(Shade))
					{
						// Shades are taken out of the root and live only in the mirror.
						rootLevel.RemoveEnemy(x, y).PlaceInGrid(myLevel, x, y) ;
					}
				}
			}
			
			GameManager.gridManager.AddGridLevel(myLevel);
			GameManager.gridManager.SetCurrentGrid(rootLevel);
			
			
			
			Tileset egyptTiles = new EgyptDeepTileset(); 
    		egyptTiles.ApplyTo(myLevel);
			
			// The boss lands on a random clear cell of the mirror and carries the DragonSoulItem.
			EventManager.AddEvent(new EnemySpawnEvent(typeof(CursedShadeBoss), 10, myLevel, myLevel.GetRandomClearGridPos(), new DragonSoulItem())); 
		}
	}
	
	public virtual void ProcessGameEvent(ItemPlacementEvent _event)
	{
		if (_event.parentBuilder.IsRoot)
		{
			// Queued at the end, so the plants are placed after the events already waiting.
			EventManager.AddEventAtEndOfQueue(new DesertDragonSpawnPlantsEvent());
		}
	}
	
	public virtual void ProcessGameEvent(DesertDragonSpawnPlantsEvent _event)
	{
		
		GridPos pos = new GridPos();
	    for (int x = 0; x < myLevel.xBlocks; x++)
	    {
	      	for (int y = 0; y < myLevel.yBlocks; y++)
	      	{
				pos.x = x;
				pos.y = y;
				
				bool canSpawn = false;
				foreach (PickupBase pickup in rootLevel.GetPickupList(x,y))
				{
					// A cell gets one ErodePlant in the mirror if the root has any attack, mana,
					// health or gold pickup, or a shop, there; other pickups don't count.
					if (pickup.GetType() == typeof(AttackPickup) ||
						pickup.GetType() == typeof(ManaPickup) ||
						pickup.GetType() == typeof(HealthPickup) ||
						pickup.GetType() == typeof(GoldPickup) ||
						pickup.GetType() == typeof(ShopInteraction) )
						{
						canSpawn = true;
						break;
					}
				}
				
				if (canSpawn)
				{
					EventManager.AddEvent(new EnemySpawnEvent(typeof(ErodePlant), 11, myLevel, pos));
				}
			}
		}
	}
	
	public virtual void ProcessGameEvent(PlayerCursedEvent _event)
	{
		if (GameManager.gridManager.CurrentGrid == rootLevel && curseRealm)
		{
			GameManager.gridManager.SetCurrentGrid(myLevel);
			TransposeStuff(rootLevel, myLevel);
			// A move to the same coordinates places the player on the newly current level.
			EventManager.AddEvent(new MoveEvent(GameManager.player.GridPosX, GameManager.player.GridPosY));
			
			if (myLevel.IsEnemy(GameManager.player.GridPosX, GameManager.player.GridPosY))
			{
				 EventManager.AddEvent(new EnemyBlinkEvent(myLevel.GetEnemy(GameManager.player.GridPosX, GameManager.player.GridPosY), myLevel.GetRandomClearGridPos(), true));
			}
		}
		
		// Runs whether or not the switch happened: every cell revealed on the root is revealed on
		// the mirror too, using the root's bounds.
		for (int x = 0; x < rootLevel.xBlocks; x++)
	    {
	      	for (int y = 0; y < rootLevel.yBlocks; y++)
	      	{
				if (rootLevel.IsRevealed(x, y) && !myLevel.IsRevealed(x, y))
				{
					EventManager.AddEvent(new RevealEvent(myLevel, x, y, false, false));
				}
			}
		}
	}
	
	public virtual void ProcessGameEvent(PlayerLifeStolenEvent _event)
	{
		if (!lifeStolen && (GameManager.gridManager.CurrentGrid == rootLevel))
		{
			lifeStolen = true;
			SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("DungeonSign_DesertDragonDungeon_Lifesteal"), null, ImageAlign.left, new Vector2(_event.enemy.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, _event.enemy.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.speech);
		}
	}
	
	public virtual void ProcessGameEvent(DesertDragonLockCurseEvent _event)
	{
		if (!curseBoss)
		{
			// From here on, curses leave the player on the root, and root enemies lose
			// CurseStrikeEffect.
			curseRealm = false;			
			if (GameManager.gridManager.CurrentGrid == myLevel)
			{
				GameManager.gridManager.SetCurrentGrid(rootLevel);
				TransposeStuff(myLevel, rootLevel);
				EventManager.AddEvent(new MoveEvent(GameManager.player.GridPosX, GameManager.player.GridPosY));
			}
			
			for (int x = 0; x < rootLevel.xBlocks; x++)
		    {
		      	for (int y = 0; y < rootLevel.yBlocks; y++)
		      	{
					if (rootLevel.IsEnemy(x,y))
						rootLevel.GetEnemy(x, y).Effects.RemoveEffect(typeof(CurseStrikeEffect));
				}
			}
		}
	}
	
	public virtual void ProcessGameEvent(PlayerCurseCureEvent _event)
	{
		// Returns to the root only when the cure has left no CursedEffect on the player.
		if (GameManager.gridManager.CurrentGrid == myLevel && !_event.player.Effects.CheckEffect(typeof(CursedEffect)))
		{
			GameManager.gridManager.SetCurrentGrid(rootLevel);
			TransposeStuff(myLevel, rootLevel);
			EventManager.AddEvent(new MoveEvent(GameManager.player.GridPosX, GameManager.player.GridPosY));
		}
	}
	
	public virtual void ProcessGameEvent(EnemyDeathEvent _event)
	{
		if (_event.enemy.GetType() == typeof(CursedShadeBoss))
			curseBoss = false;
	}
	
	public virtual void ProcessGameEvent(RevealEvent _event)
	{
		// Each reveal is copied to the same cell of the other level; the IsRevealed tests stop the
		// copy once that cell is already revealed, so the echo does not go on.
		if (_event.grid == myLevel && !rootLevel.IsRevealed(_event.xGridPos, _event.yGridPos) )
		{
			EventManager.AddEvent(new RevealEvent(rootLevel, _event.xGridPos, _event.yGridPos, false, false));
		}
		
		if (_event.grid == rootLevel && !myLevel.IsRevealed(_event.xGridPos, _event.yGridPos))
			EventManager.AddEvent(new RevealEvent(myLevel, _event.xGridPos, _event.yGridPos, false, false));
	}
	
	public virtual void ProcessGameEvent(LevelUpEvent _event)
	{
		// Every level-up curses the player, which may send them to the mirror.
		EventManager.AddEvent(new PlayerCursedEvent(GameManager.player) );
		
		if (GameManager.player.Class.GetType() == typeof(ClassFighter))
		{
			// swapLevel is the current level whose enemies are checked; checkLevel is the other
			// one, which gets the markers, as at build time.
			GridLevel swapLevel = rootLevel;
			GridLevel checkLevel = myLevel;
			if (GameManager.gridManager.CurrentGrid == myLevel)
			{
				checkLevel = rootLevel;
				swapLevel = myLevel;
			}
			
			for (int x = 0; x < checkLevel.xBlocks; x++)
		    {
		      	for (int y = 0; y < checkLevel.yBlocks; y++)
		      	{
					EnemyBase check = swapLevel.GetEnemy(x, y); 
					if (check != null && check.Level == GameManager.player.Level && !checkLevel.IsRevealed(x, y))
					{
						new GenericEnemyIndicator(checkLevel, x, y); 
					}
				}
			}
		}
	}
	
	public virtual void ProcessGameEvent(WallAddEvent _event)
	{
		// A wall added on one level is copied to the other, and an enemy already on that cell of
		// the other level is moved to a nearby clear cell.
		if (_event.grid == rootLevel && !myLevel.IsWall(_event.pos.x, _event.pos.y) )
		{
			EventManager.AddEvent(new WallAddEvent(myLevel, _event.pos));	
			
   			if (myLevel.IsEnemy(_event.pos.x, _event.pos.y)) 
			{ 
				GridPos dest = myLevel.GetRandomNearbyClearGridPos(_event.pos, true); 
				myLevel.GetEnemy(_event.pos.x, _event.pos.y).MoveTo(dest.x, dest.y);
			}
		}
		
		if (_event.grid == myLevel && !rootLevel.IsWall(_event.pos.x, _event.pos.y))
		{
			EventManager.AddEvent(new WallAddEvent(rootLevel, _event.pos));
			
   			if (rootLevel.IsEnemy(_event.pos.x, _event.pos.y)) 
			{ 
				GridPos dest = rootLevel.GetRandomNearbyClearGridPos(_event.pos, true); 
				rootLevel.GetEnemy(_event.pos.x, _event.pos.y).MoveTo(dest.x, dest.y);
			}
		}
	}
	
	public virtual void ProcessGameEvent(WallRemoveEvent _event)
	{
		if (_event.grid == rootLevel && myLevel.IsWall(_event.pos.x, _event.pos.y))
		{
			// When a BinlorHandler is registered, the copy uses WallRemoveNoPietyEvent instead of
			// a plain removal.
			if (EventManager.GetHandlerByType(typeof(BinlorHandler)) != null)
			{
				EventManager.AddEvent(new WallRemoveNoPietyEvent(myLevel, _event.pos));
			}
			else
			{
				EventManager.AddEvent(new WallRemoveEvent(myLevel, _event.pos));
			}
		}
		
		if (_event.grid == myLevel && rootLevel.IsWall(_event.pos.x, _event.pos.y))
		{
			if (EventManager.GetHandlerByType(typeof(BinlorHandler)) != null)
			{
				EventManager.AddEvent(new WallRemoveNoPietyEvent(rootLevel, _event.pos));
			}
			else
			{
				EventManager.AddEvent(new WallRemoveEvent(rootLevel, _event.pos));
			}
		}
	}
	
	public virtual void ProcessGameEvent(EnemyPetrifyEvent _event)
	{
		// Acts only when one of the two levels is current; the petrified sprite goes on the other.
		GridLevel swapLevel = null;

		if (GameManager.gridManager.CurrentGrid == rootLevel)
		{
			swapLevel = myLevel;
		}
		else if (GameManager.gridManager.CurrentGrid == myLevel)
		{
			swapLevel = rootLevel;
		}
		
		if (swapLevel != null)
		{
			GridPos pos = new GridPos(_event.enemy.GridPosX, _event.enemy.GridPosY);
			
			// The low 10 bits are the sprite index and the rest the sheet: SpriteNum 0x1405 gives
			// index 5 and sheet 0x1400, stored as 0x8405. Sheets other than the two listed leave
			// the petrified sprite unset but still reapply terrain.
			int mySpriteNum = _event.enemy.SpriteNum & 0x000003FF;
			int mySpriteSheet = _event.enemy.SpriteNum & ~0x000003FF;
			
			if (mySpriteSheet == 0x1400)
			{
				swapLevel.terrain[_event.enemy.GridPosX, _event.enemy.GridPosY].PetrifiedSpriteNumber = 0x8400 | mySpriteNum;	
			}
			if (mySpriteSheet == 0x2000)
			{
				swapLevel.terrain[_event.enemy.GridPosX, _event.enemy.GridPosY].PetrifiedSpriteNumber = 0x8800 | mySpriteNum;	
			}
			
			EventManager.AddEvent(new TerrainReApplyEvent(swapLevel));	
		}
	}
	
	public virtual void ProcessGameEvent(TerrainReApplyEvent _event)
	{
		// Copies the reapply to the other level only while that level is not current, so the copy
		// made from the current level is not copied back.
		if (_event.grid == rootLevel && GameManager.gridManager.CurrentGrid != myLevel)
			EventManager.AddEvent(new TerrainReApplyEvent(myLevel));
			
		if (_event.grid == myLevel && GameManager.gridManager.CurrentGrid != rootLevel)
			EventManager.AddEvent(new TerrainReApplyEvent(rootLevel));
	}
	
	public virtual void ProcessGameEvent(AltarSpawnEvent _event)
	{
        SpriteBase plinth = myLevel.Tileset.GetCustomTile(CustomTileGraphic.AltarPlinth);
        myLevel.AddChild(plinth);
        plinth.transform.localPosition = new Vector3(_event.gridX, _event.gridY, 1);
	}
	
	/// <summary>
	/// Moves what crosses with the player from _from to _to on a level switch; bounds come from
	/// _from.
	/// </summary>
	public void TransposeStuff(GridLevel _from, GridLevel _to)
	{
		GridPos checkPos;
		
		for (int x = 0; x < _from.xBlocks; x++)
	    {
	    	for (int y = 0; y < _from.yBlocks; y++)
	      	{
				// Revealed enemies on the arriving level get a talk check, queued at the end.
				if (_to.IsRevealed(x,y) && _to.IsEnemy(x,y))
				{
					EventManager.AddEventAtEndOfQueue(new EnemyCheckTalkEvent(_to, x, y));
				}
	        	// Only enemies below level 10 that are neither Shade nor ErodePlant cross;
	        	// anything on the target cell is pushed to nearby clear cells until the cell is
	        	// free.
	        	if (_from.IsEnemy(x, y) && _from.GetEnemy(x, y).Level < 10 && _from.GetEnemy(x,y).GetType() != typeof(Shade) && _from.GetEnemy(x,y).GetType() != typeof(ErodePlant))
	        	{
					while (_to.IsEnemy(x,y))
					{
						checkPos = _to.GetRandomNearbyClearGridPos(new GridPos(x, y), true);
						_to.GetEnemy(x, y).MoveTo(checkPos.x, checkPos.y);
					}
	          		_from.RemoveEnemy(x, y).PlaceInGrid(_to, x, y);
	        	}
				
				// Blood pickups and active altars are collected first and moved afterwards, so the
				// list being enumerated is not changed.
				List<PickupBase> pickupsToPass = new List<PickupBase>();
				foreach (PickupBase pickup in _from.GetPickupList(x,y))
				{
					BloodPickup blood = pickup as BloodPickup;
					if (blood != null)
					{
						pickupsToPass.Add(blood);
					}
					
					AltarInteraction alter = pickup as AltarInteraction;
					if ( alter != null && alter.isActive )
					{
						pickupsToPass.Add(alter);
					}
				}
				
				foreach(PickupBase pickup in pickupsToPass)
				{
					_from.RemovePickup(x, y, pickup);
					_to.PlacePickup(x, y, pickup);
				}
			}
		}
	}
}
