/*
 * Collects statistics and accolades for one dungeon run by reacting to game events, then hands the
 * results to the InfoCarrier when the player leaves. The constructor resets the scoreData record,
 * adds every event type it handles to the inherited typeList, and seeds the starting accolades
 * from the InfoCarrier's shop count, gods and preparations. Most handlers either add to a counter
 * or remove an accolade the player has broken, and a few grant accolades once a condition is met.
 * Boss spawns fill bossList and boss kills drain it, and emptying it marks victory.
 * DungeonExitEvent builds the LootData, stores it with scoreData on the InfoCarrier and queues
 * EncouragementsShowEvent, which compares the run against stored records and then either shows a
 * panel or switches scene.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// One instance tracks a single run, and its counters only ever grow from the values set in the
/// constructor.
/// </summary>
public class ScoreHandler : GameEventHandler
{
	public ScoreHandler () : base()
	{
		scoreData.victory = false;
		scoreData.insurance = false;
		scoreData.survival = true;
		scoreData.numSteps = 0;
		scoreData.numAttacks = 0;
		scoreData.numManaSpend = 0;
		scoreData.bossList = new List<Type>();
		scoreData.accolades = new List<AccoladeBase>();
		scoreData.monsterKills = new Dictionary<int,List<EnemyBase>>();
		scoreData.playTime = 0;
		scoreData.totalDamageDealt = 0;
		scoreData.totalDamageTaken = 0;
		scoreData.healthRegen = 0;
		scoreData.manaRegen = 0;
		scoreData.wastedTiles = -9;
		scoreData.totalXP = 0;
		scoreData.bonusXP = 0;
		scoreData.conversionPoints = 0;
		scoreData.bossDmgPercent = 0;
		scoreData.numLevelUps = 0;
		scoreData.pietyGained = 0;
		scoreData.goldSpent = 0;
		scoreData.itemsUsed = 0;
		// Holds the item types already used, so itemsUsed counts each type once no matter how
		// often it is used.
		usedItems = new List<Type>();

		//
		// add event listeners
		//

		typeList.Add( typeof(EnemyReviveEvent) );
		typeList.Add( typeof(EnemySpawnEvent) );
		typeList.Add( typeof(EnemyDeathEvent) );
		typeList.Add( typeof(ExperienceEvent) );
		typeList.Add( typeof(EnemyQuietRemoveEvent) );
		typeList.Add( typeof(ConfirmInsuranceEvent) );
		typeList.Add( typeof(DungeonDeathExitEvent) );
		typeList.Add( typeof(DungeonExitEvent) );
		typeList.Add( typeof(EncouragementsShowEvent) );
		typeList.Add( typeof(QuaffHealthPotionEvent) );
		typeList.Add( typeof(QuaffManaPotionEvent) );
		typeList.Add( typeof(PlayerDealMeleeDamageEvent) );
		typeList.Add( typeof(PlayerDealSpellDamageEvent) );
		typeList.Add( typeof(RecordPlayerTakeDamageEvent) );
		typeList.Add( typeof(PlayerDeathEvent) );
		typeList.Add( typeof(PlayerConvertItemEvent) );
		typeList.Add( typeof(PlayerPietyEvent) );
		typeList.Add( typeof(SpendGoldEvent) );
		typeList.Add( typeof(ShopPickupEvent) );
		typeList.Add( typeof(PotionShopPickupEvent) );
		typeList.Add( typeof(InventoryUseItemEvent) );
		
		typeList.Add( typeof(MoveEvent) );
		typeList.Add( typeof(AttackEvent) );
		typeList.Add( typeof(SpendManaSuccessEvent) );
		typeList.Add( typeof(EnemyDealMeleeDamageEvent) );
		typeList.Add( typeof(ToggleBloodPowerGlyphEvent) );
		typeList.Add( typeof(WorshipGodEvent) );
		typeList.Add( typeof(ConvertGodEvent) );
		typeList.Add( typeof(PactAcceptEvent) );
		
		typeList.Add( typeof(RevealEvent) );
		typeList.Add( typeof(LevelUpEvent) );
		typeList.Add( typeof(ChangeLevelNumberEvent) );
		
		// This must be assigned before the accolade seeding below, which reads ShopCount, GodTypes
		// and Preparations from it.
		infoCarrier = InfoCarrier.GetInfoCarrier();
    	
		poisonCount = 0;
		burnCount = 0;
		
		// Starts true and is cleared for good on the first counted kill of an enemy whose level is
		// not above the player's.
		cheeky = true;
		
		//initial accolades
		
		scoreData.accolades.Add( new WarmongerAccolade() );
		scoreData.accolades.Add( new PotionAccolade() );
		scoreData.accolades.Add( new NoConversionAccolade() );
		
		// NoSpending is offered only when there is more than one shop, and a pickup from a shop
		// marked spent removes it.
		if( infoCarrier.ShopCount > 1 )
			scoreData.accolades.Add( new NoSpendingAccolade() );
		
		// Faithless is offered only when gods exist, and worship, conversion or a pact removes it
		// unless the player is undead.
		if( infoCarrier.GodTypes.Count > 0 )
			scoreData.accolades.Add( new FaithlessAccolade() );
		
		// Purist needs every preparation slot to be exactly a PotionSlot holding only exact
		// HealthPotionItem or ManaPotionItem types, so a subclass fails the test; with no
		// preparations at all the accolade is still granted.
		bool bPurist = true;
		
		// purist
		
		foreach( BuildingSlot buildSlot in infoCarrier.Preparations )
		{
			if( buildSlot.GetType() != typeof( PotionSlot ) )
			{
				bPurist = false;
				// Once the flag is false there is no need to look at the potions of a slot that is
				// not a PotionSlot.
				continue;
			}

			foreach( InventoryItem item in ((PotionSlot)buildSlot).PotionList )
			{
				if( item.GetType() != typeof( HealthPotionItem ) && item.GetType() != typeof( ManaPotionItem ) )
				{
					bPurist = false;
				}
			}
		}
		
		if( bPurist )
			scoreData.accolades.Add( new PuristAccolade() );
		
		
	}
	
	/// <summary>
	/// Finds the matches first and removes them afterwards, because removing from a List during
	/// foreach would throw; every instance of the type is removed, each queues its own
	/// AccoladeRemovedEvent, and nothing is queued if none is present.
	/// </summary>
	public void RemoveAccolade( Type _type )
	{
		List<AccoladeBase> accoladeList = new List<AccoladeBase>();
		
		foreach( AccoladeBase accolade in scoreData.accolades )
		{
			if( accolade.GetType() == _type )
				accoladeList.Add( accolade );
		}
		
		foreach( AccoladeBase accolade in accoladeList )
		{
			scoreData.accolades.Remove( accolade );
			EventManager.AddEvent( new AccoladeRemovedEvent( accolade.GetType() ) );
		}
	}
	
	public virtual void ProcessGameEvent( EnemySpawnEvent _event )
	{
		// Only main-dungeon bosses other than NagaPrinceBoss01 count toward victory, and each
		// spawn adds an entry; since List.Remove drops one entry per call, two spawns of the same
		// type need two kills.
		if( _event.parentLevel.IsMainDungeon && _event.enemyType.IsSubclassOf( typeof( EnemyBoss ) ) && _event.enemyType != typeof( NagaPrinceBoss01 ) )
		{
			scoreData.bossList.Add( _event.enemyType );
		}
	}
	
	public virtual void ProcessGameEvent( EnemyReviveEvent _event )
	{
		// A revived boss loses one entry of its type, so killing it later no longer counts toward
		// emptying bossList.
		if( _event.enemy.GetType().IsSubclassOf( typeof( EnemyBoss ) ) && scoreData.bossList.Contains( _event.enemy.GetType() ) )
		{
			scoreData.bossList.Remove( _event.enemy.GetType() );
		}
	}
	
	public virtual void ProcessGameEvent( EnemyDeathEvent _event )
	{
		// Enemies with NoExperienceEffect are ignored completely: they add no kill, do not clear a
		// boss and skip the Unstoppable check.
		if( _event.enemy.Effects.CheckEffect( typeof( NoExperienceEffect ) ) )
			return;
		
		// Key 1 is always created so the first-kill test below can read monsterKills[1] even when
		// the player is past level 1.
		if( !scoreData.monsterKills.ContainsKey( 1 ) )
		{
			scoreData.monsterKills.Add( 1, new List<EnemyBase>() );
		}
		
		if( !scoreData.monsterKills.ContainsKey( _event.player.Level ) )
		{
			scoreData.monsterKills.Add( _event.player.Level, new List<EnemyBase>() );
		}
		
		if( _event.enemy.Level <= _event.player.Level )
			cheeky = false;

		// The Cheeky accolade is considered only while nothing is yet recorded under level 1. For
		// example, a level 1 player whose first kill is a level 3 enemy keeps cheeky true, gets
		// the accolade, and the kill is then filed under level 1.
		if( cheeky && scoreData.monsterKills[ 1 ].Count == 0 )
		{
			
			bool bAdd = true;
			
			//first kill, this could be cheeky
			foreach( AccoladeBase accolade in scoreData.accolades )
			{
				if( accolade.GetType() == typeof(CheekyAccolade) )
				{
					bAdd = false;
				}
				
			}

			if( bAdd && _event.enemy.Level > _event.player.Level )
			{
				scoreData.accolades.Add( new CheekyAccolade() );

			}
		}
		
		// Kills are filed under the player's level at the moment of the kill, not under the
		// enemy's level.
		scoreData.monsterKills[ _event.player.Level ].Add( _event.enemy );
		
		//boss kill checks
		
		if( _event.enemy.GetType().IsSubclassOf( typeof( EnemyBoss ) ) && scoreData.bossList.Contains( _event.enemy.GetType() ) )
		{
			scoreData.bossList.Remove( _event.enemy.GetType() );
			
			// The last listed boss dying is the win, and playTime is frozen here so
			// DungeonExitEvent, which only writes it while it is zero, keeps this time.
			if( scoreData.bossList.Count == 0 )
			{
				//victory!
				scoreData.victory = true;
				Debug.Log( "A WINRAR IS YOU!!!!!!!!" );
				
				EventManager.AddEvent( new DungeonVictoryEvent() );
				
				// Only the boss that ends the list is checked; the damage handlers below clear its
				// specialist flags.
				if( ((EnemyBoss)_event.enemy).specialistMagical || ((EnemyBoss)_event.enemy).specialistPhysical )
				{
					scoreData.accolades.Add( new SpecialistAccolade() );
				}

				scoreData.playTime = (int)Time.timeSinceLevelLoad;
			}
		}
		
		//unstoppable check
		
		//check if any enemy on dungeon is petrified
		
		bool bUnstoppable = true;
		
		List<GameEvent> pEvents = EventManager.GetProcessessedEventsByType( typeof( EnemyPetrifyEvent ) );
		
		foreach( GameEvent petEvent in pEvents )
		{
			if( ((EnemyPetrifyEvent)petEvent).enemy.ParentLevel.IsMainDungeon && ((EnemyPetrifyEvent)petEvent).enemy.Level >= 8 && ((EnemyPetrifyEvent)petEvent).enemy.Level <= 10 )
				bUnstoppable = false;
		}
		
		//need to check the actual map for enemies that weren't processed
		
		if( bUnstoppable )
		{
			// Scans every cell of the root dungeon grid, not just the enemies seen in events.
			GridLevel rootGridLevel = GameManager.gridManager.RootDungeon.MyGrid;
			
			for( int x = 0; x < rootGridLevel.xBlocks; x++ )
			{
				for( int y = 0; y < rootGridLevel.yBlocks; y++ )
				{
					if( rootGridLevel.IsEnemy( x, y ) && rootGridLevel.GetEnemy( x, y ).Level >= 8 && rootGridLevel.GetEnemy( x, y ).Level <= 10 )
					{
						bUnstoppable = false;
					}
				}
			}
		}
		
		// A failed check takes away an accolade already granted, so Unstoppable can be lost after
		// it was earned.
		if( !bUnstoppable )
		{
			//remove accolade
			AccoladeBase removeAccolade = null;
			
			foreach( AccoladeBase accolade in scoreData.accolades )
			{
				if( accolade.GetType() == typeof(UnstoppableAccolade) )
				{
					removeAccolade = accolade;
				}
			}
			
			if( removeAccolade != null )
			{
				scoreData.accolades.Remove( removeAccolade );
			}
		}
		
		// bUnstoppable is reused here to stop a second copy from being added when one is already
		// held.
		foreach( AccoladeBase accolade in scoreData.accolades )
		{
			if( accolade.GetType() == typeof(UnstoppableAccolade) )
			{
				bUnstoppable = false;
			}
		}
		
		
		if( bUnstoppable )
		{
			scoreData.accolades.Add( new UnstoppableAccolade() );
		}
	}
	
	public virtual void ProcessGameEvent( ExperienceEvent _event )
	{
		// XP with no enemy attached is always counted, and XP from an enemy with
		// NoExperienceEffect is never counted.
		if( _event.enemy != null )
		{
			if( _event.enemy.Effects.CheckEffect( typeof( NoExperienceEffect ) ) )
				return;
		}
		
		scoreData.totalXP += _event.experience;
		scoreData.bonusXP += _event.bonusExperience;
	}
	
	/// <summary>
	/// Quietly removed enemies are not counted as kills, but removing one can change the
	/// Unstoppable result, so the same check as on a death is run.
	/// </summary>
	public virtual void ProcessGameEvent( EnemyQuietRemoveEvent _event )
	{
		//unstoppable check
		
		//check if any enemy on dungeon is petrified
		
		bool bUnstoppable = true;
		
		List<GameEvent> pEvents = EventManager.GetProcessessedEventsByType( typeof( EnemyPetrifyEvent ) );
		
		foreach( GameEvent petEvent in pEvents )
		{
			if( ((EnemyPetrifyEvent)petEvent).enemy.ParentLevel.IsMainDungeon && ((EnemyPetrifyEvent)petEvent).enemy.Level >= 8 && ((EnemyPetrifyEvent)petEvent).enemy.Level <= 10 )
				bUnstoppable = false;
		}
		
		//need to check the actual map for enemies that weren't processed
		
		if( bUnstoppable )
		{
			GridLevel rootGridLevel = GameManager.gridManager.RootDungeon.MyGrid;
			
			for( int x = 0; x < rootGridLevel.xBlocks; x++ )
			{
				for( int y = 0; y < rootGridLevel.yBlocks; y++ )
				{
					if( rootGridLevel.IsEnemy( x, y ) && rootGridLevel.GetEnemy( x, y ).Level >= 8 && rootGridLevel.GetEnemy( x, y ).Level <= 10 )
					{
						bUnstoppable = false;
					}
				}
			}
		}
		
		if( !bUnstoppable )
		{
			//remove accolade
			AccoladeBase removeAccolade = null;
			
			foreach( AccoladeBase accolade in scoreData.accolades )
			{
				if( accolade.GetType() == typeof(UnstoppableAccolade) )
				{
					removeAccolade = accolade;
				}
			}
			
			if( removeAccolade != null )
			{
				scoreData.accolades.Remove( removeAccolade );
			}
		}
		
		foreach( AccoladeBase accolade in scoreData.accolades )
		{
			if( accolade.GetType() == typeof(UnstoppableAccolade) )
			{
				bUnstoppable = false;
			}
		}
		
		
		if( bUnstoppable )
		{
			scoreData.accolades.Add( new UnstoppableAccolade() );
		}
	}
	
	public virtual void ProcessGameEvent( ConfirmInsuranceEvent _event )
	{
		// Insurance only matters on death: DungeonExitEvent then keeps the items but still drops
		// the gold.
		scoreData.insurance = true;
	}
	
	public virtual void ProcessGameEvent( DungeonDeathExitEvent _event )
	{
		//strip inventory
		
		scoreData.survival = false;
		
		// Takes a snapshot of the inventory before queuing one removal event per item, and then
		// queues the normal exit.
		List<InventoryItem> removeList = new List<InventoryItem>();
		
		foreach( InventoryItem invItem in GameManager.player.Inventory.GetAllItems() )
		{
			removeList.Add( invItem );
		}
		
		foreach( InventoryItem invItem in removeList )
		{
			EventManager.AddEvent( new InventoryRemoveItemEvent( GameManager.player, invItem ) );
		}

		EventManager.AddEvent( new DungeonExitEvent() );
		

	}
	
	public virtual void ProcessGameEvent( DungeonExitEvent _event )
	{
		// A victory has already set playTime, so the time since level load is used only when the
		// run ends some other way.
		if( scoreData.playTime == 0 )
			scoreData.playTime = (int)Time.timeSinceLevelLoad;
		
		infoCarrier = (InfoCarrier) GameObject.Find( "InfoCarrier" ).GetComponent( typeof( InfoCarrier ) );
		
		LootData loot;
		loot = new LootData();
		loot.gold = GameManager.player.Gold;
		
		loot.loot = new List<InventoryItem>();
		loot.loot.AddRange( GameManager.player.Inventory.GetAllItems() );
		
		// Surviving keeps gold and items, death with insurance keeps only items, and death without
		// it keeps nothing.
		if( !scoreData.survival )
		{
			if( scoreData.insurance )
			{
				loot.gold = 0;
			}
			else
			{
				loot.gold = 0;
				loot.loot.Clear();
			}
		}
		
		//remove shop spends
		loot.gold -= InfoCarrier.GetInfoCarrier().GoldAllowance;
		
		if( loot.gold < 0 )
			loot.gold = 0;
		
		if( !InfoCarrier.GetInfoCarrier().IsValueDungeon )
		{
			//this isn't a value dungeon, zero out monetary values
			loot.gold = 0;
			
			// This sets Value on the item objects themselves, so the change shows wherever else
			// those items are referenced.
			foreach( InventoryItem invItem in loot.loot )
			{
				invItem.Value = 0;
			}
		}
		
		infoCarrier.ReturnedFromDungeon = true;
		infoCarrier.LootData = loot;
		infoCarrier.ScoreData = scoreData;

		// true asks the encouragement step to leave the dungeon scene once it is done.
		EventManager.AddEvent( new EncouragementsShowEvent( true ) );
		
	}
	
	public virtual void ProcessGameEvent( EncouragementsShowEvent _event )
	{
		
		int kills = 0;
		
		// Adds up the kills over all player-level buckets.
		foreach( int level in scoreData.monsterKills.Keys )
		{
			kills += scoreData.monsterKills[ level ].Count;
		}
		
		string encourageMessage = string.Empty;
		
		encourageMessage += GetEncouragementString( "totalDamageDealt", scoreData.totalDamageDealt, 50 );
		encourageMessage += GetEncouragementString( "totalDamageTaken", scoreData.totalDamageTaken, 50 );
		encourageMessage += GetEncouragementString( "totalHealthRegen", scoreData.healthRegen, 50 );
		encourageMessage += GetEncouragementString( "totalManaSpent", scoreData.numManaSpend, 20 );
		encourageMessage += GetEncouragementString( "totalMonsterKills", kills, 5 );
		encourageMessage += GetEncouragementString( "totalBonusXP", scoreData.bonusXP, 10 );
		encourageMessage += GetEncouragementString( "totalConversionPoints", scoreData.conversionPoints, 50 );
		encourageMessage += GetEncouragementString( "bossDamagePercent", scoreData.bossDmgPercent, 10 );
		encourageMessage += GetEncouragementString( "totalLevelUps", scoreData.numLevelUps, 2 );
		encourageMessage += GetEncouragementString( "totalPiety", scoreData.pietyGained, 20 );
		encourageMessage += GetEncouragementString( "totalGoldSpent", scoreData.goldSpent, 20 );
		encourageMessage += GetEncouragementString( "totalItemsUsed", scoreData.itemsUsed, 4 );
		
		string nextScene = "ScoringScene";
		
		if( infoCarrier.IsPuzzleDungeon )
			nextScene = "KingdomScene";
		
		// The panel is shown at most once, never after a victory or in a puzzle dungeon, and only
		// when at least one line applies. On death PlayerDeathEvent shows it with exitGame false;
		// the later exit event then finds seenEncouragements set and switches scene directly.
		if( encourageMessage.Length > 0 && !seenEncouragements && !scoreData.victory && !infoCarrier.IsPuzzleDungeon )
		{
			encourageMessage = TextManager.getTextManager().GetText( "Encourage_header" ) + encourageMessage;
			
			TextButton exitButton = TextButton.CreateNew( 4, 1, TextManager.getTextManager().GetText( "UI_Exit" ) );
			
			if( _event.exitGame )
			{
				exitButton.AddEvent( MouseEventType.mouseRelease, typeof(SwitchSceneEvent), nextScene );
			}
			
			// The portrait path is built from the race and class portrait names.
			string uniqueId = "textures/Portraits/";
			uniqueId += GameManager.player.Race.PortraitName + "/";
			uniqueId += GameManager.player.Class.PortraitName;
			
			SpriteBase sb = SpriteLoader.GetSpriteLoader().CreateSprite( uniqueId, new Vector4( 0f, 0f, 128f, 128f ), 4, 4 );
			
			ChoicePanel.CreateNew( encourageMessage, new List<ButtonBase>(){ exitButton }, sb, ImageAlign.left );
		}
		else
		{
			if( _event.exitGame )
			{
				EventManager.AddEvent( new SwitchSceneEvent( nextScene ) );
			}
		}
		// This is set on both branches, so a panel skipped once is never shown later in the run.
		seenEncouragements = true;
	}
	
	public virtual void ProcessGameEvent( LevelUpEvent _event )
	{
		// Reaching level 10 or more grants MaxLevel at most once, while every level-up is counted.
		if( _event.level >= 10 )
		{
			bool bAdd = true;

			foreach( AccoladeBase accolade in scoreData.accolades )
			{
				if( accolade.GetType() == typeof(MaxLevelAccolade) )
				{
					bAdd = false;
					break;
				}
			}
			
			if( bAdd )
			{
				scoreData.accolades.Add( new MaxLevelAccolade() );
			}
		}
		
		scoreData.numLevelUps++;
	}
	
	public virtual void ProcessGameEvent( ChangeLevelNumberEvent _event )
	{
		// Grants MaxLevel for level changes that do not go through LevelUpEvent, and counts no
		// level-up.
		if( _event.level >= 10 )
		{
			bool bAdd = true;
			
			foreach( AccoladeBase accolade in scoreData.accolades )
			{
				if( accolade.GetType() == typeof(MaxLevelAccolade) )
				{
					bAdd = false;
					break;
				}
			}
			
			if( bAdd )
			{
				scoreData.accolades.Add( new MaxLevelAccolade() );
			}
		}
	}
	
	public virtual void ProcessGameEvent( WorshipGodEvent _event )
	{
		// An undead player can worship without losing Faithless; the convert and pact handlers
		// below make the same exception.
		if( GameManager.player.Effects.CheckEffect( typeof( PlayerUndeadEffect ) ) )
			return;

		RemoveAccolade( typeof(FaithlessAccolade) );
	}
	
	public virtual void ProcessGameEvent( ConvertGodEvent _event )
	{
		if( GameManager.player.Effects.CheckEffect( typeof( PlayerUndeadEffect ) ) )
			return;

		RemoveAccolade( typeof(FaithlessAccolade) );
	}
	
	public virtual void ProcessGameEvent( PactAcceptEvent _event )
	{
		if( GameManager.player.Effects.CheckEffect( typeof( PlayerUndeadEffect ) ) )
			return;

		RemoveAccolade( typeof(FaithlessAccolade) );
	}
	
	public virtual void ProcessGameEvent( QuaffHealthPotionEvent _event )
	{
		RemoveAccolade( typeof(PotionAccolade) );
	}
	
	public virtual void ProcessGameEvent( QuaffManaPotionEvent _event )
	{
		//remove accolades
		RemoveAccolade( typeof(PotionAccolade) );
	}
	
	public virtual void ProcessGameEvent( PlayerDealMeleeDamageEvent _event )
	{
		scoreData.totalDamageDealt += _event.damage;
		
		if( _event.enemy.GetType().IsSubclassOf( typeof( EnemyBoss ) ) )
		{
			// Melee without MagicDamageEffect clears the boss's magical flag, and with it clears
			// the physical flag, so a flag survives only if every hit on that boss matched it.
			if( !_event.player.Effects.CheckEffect( typeof( MagicDamageEffect ) ) )
				((EnemyBoss)_event.enemy).specialistMagical = false;
			
			if( _event.player.Effects.CheckEffect( typeof( MagicDamageEffect ) ) )
				((EnemyBoss)_event.enemy).specialistPhysical = false;
			
			// The percentage of the boss's health removed, with truncation: 30 health left of 120
			// gives 100 - 25 = 75, and 31 left gives 100 - 25 = 75 as well. Only the highest value
			// across all bosses is kept.
			int temp = 100 - (int)( (float)_event.finalEnemyHealth / (float)_event.enemy.HealthMax * 100f );
			
			if( temp > scoreData.bossDmgPercent )
			{
				scoreData.bossDmgPercent = temp;
			}
		}
	}
	
	public virtual void ProcessGameEvent( PlayerDealSpellDamageEvent _event )
	{
		scoreData.totalDamageDealt += _event.damage;
		
		if( _event.enemy.GetType().IsSubclassOf( typeof( EnemyBoss ) ) )
		{
			((EnemyBoss)_event.enemy).specialistPhysical = false;
			
			int temp = 100 - (int)( (float)_event.finalEnemyHealth / (float)_event.enemy.HealthMax * 100f );
			
			if( temp > scoreData.bossDmgPercent )
			{
				scoreData.bossDmgPercent = temp;
			}
		}
	}
	
	public virtual void ProcessGameEvent( RecordPlayerTakeDamageEvent _event )
	{
		scoreData.totalDamageTaken += _event.damage;
	}
	
	public virtual void ProcessGameEvent( PlayerDeathEvent _event )
	{
		// Only a real death queues the panel, with exitGame false so it opens without leaving the
		// scene.
		if( _event.player.Health <= 0 )
		{
			scoreData.survival = false;
			
			EventManager.AddEvent( new EncouragementsShowEvent( false ) );
		}
	}
	
	public virtual void ProcessGameEvent( PlayerConvertItemEvent _event )
	{
		RemoveAccolade( typeof(NoConversionAccolade) );
		
		scoreData.conversionPoints += _event.conversionAmount;
	}
	
	public virtual void ProcessGameEvent( SpendGoldEvent _event )
	{
		
		// Only positive amounts are added, so refunds or zero spends leave the total unchanged.
		if( _event.amount > 0 )
		{
			scoreData.goldSpent += _event.amount;
		}
	}
	
	public virtual void ProcessGameEvent( ShopPickupEvent _event )
	{
		// Only a pickup from a shop marked spent breaks NoSpending.
		if( _event.shop.spent )
		{
			RemoveAccolade( typeof(NoSpendingAccolade) );
		}
	}
	
	public virtual void ProcessGameEvent( PlayerPietyEvent _event )
	{
		// Piety losses are ignored; only gains add to the total.
		if( _event.pietyChange > 0 )
		{
			scoreData.pietyGained += _event.pietyChange;
		}
	}
	
	public virtual void ProcessGameEvent( PotionShopPickupEvent _event )
	{
		if( _event.shop.spent )
		{
			RemoveAccolade( typeof(NoSpendingAccolade) );
			
		}
	}
	
	public virtual void ProcessGameEvent( InventoryUseItemEvent _event )
	{
		if( !usedItems.Contains( _event.item.GetType() ) )
		{
			scoreData.itemsUsed++;
			
			usedItems.Add( _event.item.GetType() );
		}
		
	}
	
	//other actions
	
	public virtual void ProcessGameEvent( MoveEvent _event )
	{
		// Moves that end on the starting cell are not counted as steps.
		if( _event.sourceXGridPos != _event.xGridPos || _event.sourceYGridPos != _event.yGridPos )
		{
			scoreData.numSteps++;
		}
	}
	
	public virtual void ProcessGameEvent( AttackEvent _event )
	{
		scoreData.numAttacks++;
	}
	
	public virtual void ProcessGameEvent( SpendManaSuccessEvent _event )
	{
		//remove accolades
		scoreData.numManaSpend += _event.manaCost;
		
		RemoveAccolade( typeof(WarmongerAccolade) );
		
	}
	
	public virtual void ProcessGameEvent( ToggleBloodPowerGlyphEvent _event )
	{
		RemoveAccolade( typeof(WarmongerAccolade) );
	}
	
	/// <summary>
	/// Listed in typeList but records nothing.
	/// </summary>
	public virtual void ProcessGameEvent( EnemyDealMeleeDamageEvent _event )
	{
	}
	
	public virtual void ProcessGameEvent( RevealEvent _event )
	{
		PlayerObject player = GameManager.player;
		
		// A reveal counts as wasted when neither stat can regenerate: health is full or poisoned,
		// and mana is full or burned.
		if( player.Health == player.HealthMax || player.Effects.CheckEffect( typeof( PoisonPlayerEffect ) ) )
		{
			if( player.Mana == player.ManaMax || player.Effects.CheckEffect( typeof( ManaBurnEffect ) ) )
			{
				//instant wasted tile
				scoreData.wastedTiles++;
				return;
			}
		}
		
		//do regen checks below
		
		if( player.Health < player.HealthMax && !player.Effects.CheckEffect( typeof( PoisonPlayerEffect ) ) )
		{
			// Health regen is level times HealthRegen, rounded and capped by the health missing;
			// for example level 4 with HealthRegen 1.5 gives 6, and with only 4 missing it adds 4.
			scoreData.healthRegen += Mathf.Min( (int)Mathf.Round( player.Level * player.HealthRegen ), player.HealthMax - player.Health );
		}
		
		if( player.Mana < player.ManaMax && !player.Effects.CheckEffect( typeof( ManaBurnEffect ) ) )
		{
			// Mana regen is ManaRegen capped by the mana missing.
			scoreData.manaRegen += Mathf.Min( player.ManaRegen, player.ManaMax - player.Mana );
		}
		
	}
	
	/// <summary>
	/// Compares one run value with the stored record for its key, and returns an empty string
	/// unless the key exists, both values are positive and they differ.
	/// </summary>
	public string GetEncouragementString( string _key, int _value, int _nearThreshold )
	{
		string retString = string.Empty;
		
		if( infoCarrier.EncouragementValues.ContainsKey( _key ) && infoCarrier.EncouragementValues[ _key ] > 0 && _value > 0 && infoCarrier.EncouragementValues[ _key ] != _value )
		{
			
			// A value above the record gives the Encourage_ text, with the new value as {0} and
			// the record as {1}.
			if( _value > infoCarrier.EncouragementValues[ _key ] )
			{
				retString += string.Format( TextManager.getTextManager().GetText( "Encourage_" + _key ), _value, infoCarrier.EncouragementValues[ _key ] ) + "\n";
			}
			else if( _value + _nearThreshold > infoCarrier.EncouragementValues[ _key ] )
			{
				retString += string.Format( TextManager.getTextManager().GetText( "Encourage_near_" + _key ), _value, infoCarrier.EncouragementValues[ _key ] ) + "\n";
			}

		}
		
		return retString;
	}
	
	/// <summary>
	/// Handed to the InfoCarrier as ScoreData on exit.
	/// </summary>
	public ScoreData scoreData;
	
	private int poisonCount;
	private int burnCount;
	
	private bool cheeky;
	
	private bool godsExist;
	
	/// <summary>
	/// Makes sure the encouragement panel is shown only once per run.
	/// </summary>
	private bool seenEncouragements;
	
	private List<Type> usedItems;
	
	/// <summary>
	/// Static, so every ScoreHandler shares it; it is set in the constructor and looked up again by
	/// name on exit.
	/// </summary>
	public static InfoCarrier infoCarrier;
}
