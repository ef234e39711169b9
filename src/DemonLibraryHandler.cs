/*
 * Scripts the demon library: five main-dungeon bosses that guard each other, and an avatar fight
 * held on its own grid. Spawns of DemonBoss1 to DemonBoss5 fill bossList. Each of the first four
 * main-dungeon boss deaths drops the dead one and gives a random survivor death protection; the
 * fifth clears the Flyable cells and reveals the centre. An AvatarBoss spawned in the main dungeon
 * is removed at once; otherwise its grid becomes bossGrid, where each hit on it spawns plants. Its
 * death brings an AvatarWatcher whose event shows a speech and then dismisses it.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class DemonLibraryHandler : GameEventHandler {
	/// <summary>
	/// Count of main-dungeon boss deaths; only values below 5 and exactly 5 trigger anything.
	/// </summary>
	private int killNum;
	private GridLevel bossGrid = null;
	/// <summary>
	/// Boss instances read back from the grid at spawn; a dead one is removed before a survivor is
	/// picked.
	/// </summary>
	private List<EnemyBase> bossList;
	
	public DemonLibraryHandler() : base(5) {
		
		typeList.Add(typeof(EnemyDeathEvent));
		typeList.Add(typeof(EnemySpawnEvent));
		typeList.Add(typeof(PlayerDealMeleeDamageEvent));	
		typeList.Add(typeof(PlayerDealSpellDamageEvent));	
		typeList.Add(typeof(AvatarWatcherEvent));	
		bossList = new List<EnemyBase>();
	}
	
	private Type PickPlant()
	{
		List<Type> enemyList = new List<Type>();
		
		enemyList.Add(typeof(AvatarMimic));
		
		// Random.Range with ints excludes the top, so with one entry this always returns
		// AvatarMimic.
		return enemyList[UnityEngine.Random.Range(0, enemyList.Count)];
	}
	
	private void SpawnPlants(int _plantNum)
	{
		GridLevel curLevel = GameManager.gridManager.CurrentGrid;
		
		// Plants grow only while the current grid is the avatar's own grid.
		if (curLevel != bossGrid)
			return;
		
		if (curLevel.CountClearBlocks() < _plantNum)
		{
			// Caps the count at the number of clear cells: 5 requested with 3 clear cells spawns
			// 3.
			_plantNum = curLevel.CountClearBlocks();
		}
		
		for (int i = 0; i < _plantNum; i++)
		{
			GridPos spawnPos = GameManager.gridManager.CurrentGrid.GetRandomClearGridPos();
			
			// The spawn is only queued, so the cell is marked Occupied now to keep later picks in
			// this loop off it.
			curLevel.terrain[spawnPos.x, spawnPos.y].Flags |= GridFlags.Occupied;
			
			EventManager.AddEvent(new EnemySpawnEvent(PickPlant(), 10, curLevel, spawnPos));
			EventManager.AddEvent(new AnimPoisonEvent(spawnPos, 0) );
		}
	}
	
	public virtual void ProcessGameEvent(AvatarWatcherEvent _event)
	{
		GridLevel spawnLevel = _event.actor.ParentLevel;
		
		List<ButtonBase> buttons = new List<ButtonBase>();
		string text = string.Empty;
		
		
		text = TextManager.getTextManager().GetText("EnemyBossSpeech_AvatarWatcher");
	
        SpriteBase portrait = _event.actor.GetPortrait(2, 2);
        Vector2 locToQueue = new Vector2(_event.actor.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, _event.actor.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y);

        PaperTextButton OkayButton = PaperTextButton.CreateNew(4, 1, TextManager.getTextManager().GetText("System_Button_OK"));
        buttons.Add(OkayButton);

        SpeechBubblePanel sbp = SpeechBubblePanel.CreateNew(text, buttons, portrait, ImageAlign.left, locToQueue, SpeechBubbleAlign.none, SpeechBubbleType.speech);
        EventManager.AddEvent(new UIRegisterPopupPanelEvent(sbp) );
						
		
		GridPos killPos = new GridPos(_event.actor.GridPosX, _event.actor.GridPosY); 
		// The watcher is removed quietly rather than killed, with an illusion animation at its
		// last cell after a random delay of 0.01 to 0.5.
		EventManager.AddEvent(new EnemyQuietRemoveEvent(_event.actor) );
		EventManager.AddEvent(new AnimIllusionKillEvent(killPos, UnityEngine.Random.Range(0.01f, 0.5f) ) );	
	}
	
	public virtual void ProcessGameEvent(EnemyDeathEvent _event)
	{
		// The watcher spawns at a default GridPos with no item.
		if (_event.enemy.GetType() == typeof(AvatarBoss) )
			EventManager.AddEvent(new EnemySpawnEvent(typeof(AvatarWatcher), 10, _event.enemy.ParentLevel, new GridPos(), null));
		
		if (_event.enemy.ParentLevel.IsMainDungeon && _event.enemy.IsBoss )
		{
			killNum++;
			
			// Deaths one to four: drop the dead boss, then shield a random remaining one; after
			// the second death, for example, three bosses remain to choose from.
			if (killNum < 5)
			{
				bossList.Remove(_event.enemy);
				EnemyBase test = bossList[UnityEngine.Random.Range(0, bossList.Count)];
				test.Effects.AddEffect(typeof(DeathProtectionEffect));
				EventManager.AddEvent(new AnimDeathProtectLoadEvent(new GridPos(test.GridPosX, test.GridPosY), 0.1f) );
			}
			
			if (killNum == 5)
			{
				// Fifth death: one bubble at the fixed centre (10.5, 10.5), one over the last
				// boss.
				SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("DungeonSign_DemonLibrary_02"), null, ImageAlign.left, new Vector2(10.5f + GameManager.gridManager.CurrentGrid.transform.position.x, 10.5f + GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.game_event );
				SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("DungeonSign_DemonLibrary_01"), null, ImageAlign.left, new Vector2(_event.enemy.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, _event.enemy.GridPosY + 0.5f +  GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.game_event );
				
				for (int x = 0; x < _event.enemy.ParentLevel.xBlocks; x++)
		    	{
		      		for (int y = 0; y < _event.enemy.ParentLevel.yBlocks; y++)
		      		{
						// Every Flyable cell (the chasm ring PentagramGenerator leaves round the
						// centre) is reset to Destructible only, then removed as a wall.
						if ( (((int)(_event.enemy.ParentLevel.GetGridFlags(new GridPos(x,y))) & (int)GridFlags.Flyable )) > 0)
						{
							_event.enemy.ParentLevel.SetGridFlags(new GridPos(x,y), GridFlags.Destructible);
							EventManager.AddEvent(new WallRemoveEvent(_event.enemy.ParentLevel, new GridPos(x, y)) );
						}
					}
				}
				
				// Centre (10,10) is revealed unless its RevealLevel already reaches 2.
				if (_event.enemy.ParentLevel.terrain[10, 10].RevealLevel < 2 )
				{
					EventManager.AddEvent(new RevealEvent(_event.enemy.ParentLevel, 10, 10));
				}
			}
			
			
		}
	}
	
	public virtual void ProcessGameEvent(EnemySpawnEvent _event)
	{
		if (_event.enemyType == typeof(DemonBoss1) || _event.enemyType == typeof(DemonBoss2) || _event.enemyType == typeof(DemonBoss3) || _event.enemyType == typeof(DemonBoss4) || _event.enemyType == typeof(DemonBoss5) )
		{
			bossList.Add(_event.parentLevel.GetEnemy(_event.gridX, _event.gridY));
		}
		
		if (_event.enemyType == typeof(AvatarBoss) )
		{
			// Avatar spawns in the main dungeon are undone at once; any other grid becomes
			// bossGrid for the plant spawns.
			if (_event.parentLevel.IsMainDungeon)
			{
                EnemyBase test = _event.parentLevel.GetEnemy(_event.gridX, _event.gridY);
				EventManager.AddEvent(new EnemyQuietRemoveEvent(test) );
            }
			else
			{
				bossGrid = _event.parentLevel;
			}
		}
	}
	
	public virtual void ProcessGameEvent(PlayerDealMeleeDamageEvent _event)
	{
		if (_event.enemy.GetType() == typeof(AvatarBoss) )
			SpawnPlants(5);
	}
	
	public virtual void ProcessGameEvent(PlayerDealSpellDamageEvent _event)
	{
		if (_event.enemy.GetType() == typeof(AvatarBoss) )
			SpawnPlants(5);
	}
}
