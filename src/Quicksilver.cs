/*
 * Turns game events into piety changes and boon effects for two gods: EarthmotherHandler and
 * GlowingGuardianHandler. Each handler adds event types to typeList, and each type pairs with a
 * ProcessGameEvent overload of the same event type. Many overloads log a piety message on the god
 * and queue a PlayerPietyEvent with the same amount, often with a codex entry. Boon overloads mark
 * the boon used, apply their effect, then charge pietyCost through the same log-and-event pair.
 * EarthmotherPunishmentHandler swaps itself back out for a stored handler on a piety gain, and
 * GlowingGuardianPietyHandler gives spawned enemies magic resistance.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Random = UnityEngine.Random;

/// <summary>
/// Reacts to petrify, death and life-steal events with piety changes and carries out the
/// Earthmother boons. Several boons spawn a second batch of plants when an
/// EarthmotherCorrodeHandler is registered with EventManager.
/// </summary>
public class EarthmotherHandler : BaseGodHandler
{
	/// <summary>
	/// Each type added here pairs with a ProcessGameEvent overload below that takes that event
	/// type.
	/// </summary>
	public EarthmotherHandler(GodBase _god) : base(_god)
	{
		this.typeList.Add(typeof(EnemyPetrifyEvent));
		this.typeList.Add(typeof(EnemyDeathEvent));
		this.typeList.Add(typeof(PlayerLifeStealEvent));
		this.typeList.Add(typeof(BoonPlantationEvent));
		this.typeList.Add(typeof(BoonClearanceEvent));
		this.typeList.Add(typeof(BoonGreenbloodEvent));
		this.typeList.Add(typeof(BoonEntangleEvent));
		this.typeList.Add(typeof(BoonVineFormEvent));
		this.typeList.Add(typeof(BoonEarthPowerEvent));
		this.typeList.Add(typeof(OnWorshipEvent));
	}

	private Type PickPlant()
	{
		// Builds a fresh list of the five plant types on each call. Random.Range with int
		// arguments excludes its upper bound, so indices 0 to 4 are equally likely.
		List<Type> list = new List<Type>();
		list.Add(typeof(Plant));
		list.Add(typeof(PoisonPlant));
		list.Add(typeof(ManaBurnPlant));
		list.Add(typeof(BarbPlant));
		list.Add(typeof(ErodePlant));
		return list[UnityEngine.Random.Range(0, list.Count)];
	}

	private void SpawnPlants(int _plantNum)
	{
		GridLevel currentGrid = GameManager.gridManager.CurrentGrid;
		// Caps the count at the number of clear blocks, so asking for 5 plants on a grid with 3
		// clear blocks queues only 3 spawn events, and a full grid queues none.
		if (currentGrid.CountClearBlocks() < _plantNum)
		{
			_plantNum = currentGrid.CountClearBlocks();
		}
		int i = 0;
		while (i < _plantNum)
		{
			// Passes a default-constructed GridPos rather than a chosen cell, unlike the
			// Plantation boon, which passes the cell of each blood pickup.
			EventManager.AddEvent(new EnemySpawnEvent(this.PickPlant(), 11, currentGrid, new GridPos(), null));
			i++;
		}
	}

	public virtual void ProcessGameEvent(EnemyPetrifyEvent _event)
	{
		// IsSubclassOf excludes PlantBase itself, so only derived plant types take the smaller +5
		// and any other petrified enemy gives +10. The codex entry below is the _01 key on both
		// paths.
		if (_event.enemy.GetType().IsSubclassOf(typeof(PlantBase)))
		{
			this.god.AddPietyMessage(TextManager.getTextManager().GetText("GodHappy_Earthmother_02"), 5);
			EventManager.AddEvent(new PlayerPietyEvent(_event.player, 5));
		}
		else
		{
			this.god.AddPietyMessage(TextManager.getTextManager().GetText("GodHappy_Earthmother_01"), 10);
			EventManager.AddEvent(new PlayerPietyEvent(_event.player, 10));
		}
		EventManager.AddEvent(new CodexAddGodLikeEntryEvent("GodHappy_Earthmother_01"));
	}

	public virtual void ProcessGameEvent(EnemyDeathEvent _event)
	{
		// Killing a plant costs 15 piety. Other deaths change nothing in this handler.
		if (_event.enemy.GetType().IsSubclassOf(typeof(PlantBase)))
		{
			this.god.AddPietyMessage(TextManager.getTextManager().GetText("GodAngry_Earthmother_01"), -15);
			EventManager.AddEvent(new PlayerPietyEvent(_event.player, -15));
			EventManager.AddEvent(new CodexAddGodLikeEntryEvent("GodAngry_Earthmother_01"));
		}
	}

	public virtual void ProcessGameEvent(PlayerLifeStealEvent _event)
	{
		// Every life steal costs 5 piety, with no condition on the target.
		this.god.AddPietyMessage(TextManager.getTextManager().GetText("GodAngry_Earthmother_03"), -5);
		EventManager.AddEvent(new PlayerPietyEvent(_event.player, -5));
		EventManager.AddEvent(new CodexAddGodLikeEntryEvent("GodAngry_Earthmother_03"));
	}

	public virtual void ProcessGameEvent(BoonPlantationEvent _event)
	{
		// Replaces each blood pickup on a non-wall cell with a random plant, or with two plants
		// when EarthmotherCorrodeHandler is present, and refunds 5 piety per pickup.
		_event.god.SetBoonUsed(_event);
		int pietyRefund = 0;
		GridLevel currentGrid = GameManager.gridManager.CurrentGrid;
		for (int i = 0; i < currentGrid.xBlocks; i++)
		{
			for (int j = 0; j < currentGrid.yBlocks; j++)
			{
				// Killed pickups are gathered here and removed only after the foreach, so the
				// collection being enumerated is not changed mid-loop.
				List<PickupBase> list = new List<PickupBase>();
				foreach (PickupBase pickupBase in currentGrid.GetPickupList(i, j))
				{
					if (pickupBase is BloodPickup && !currentGrid.IsWall(i, j))
					{
						pickupBase.Kill();
						list.Add(pickupBase);
						EventManager.AddEvent(new EnemySpawnEvent(this.PickPlant(), 11, currentGrid, new GridPos(i, j), null));
						if (EventManager.GetHandlerByType(typeof(EarthmotherCorrodeHandler)) != null)
						{
							EventManager.AddEvent(new EnemySpawnEvent(this.PickPlant(), 11, currentGrid, new GridPos(i, j), null));
						}
						// The refund is per pickup, not per plant. With pietyCost 30 and 4 blood
						// pickups, the net change is -30 + 20 = -10, even when the corrode handler
						// doubles the plants.
						pietyRefund += 5;
					}
				}
				while (list.Count > 0)
				{
					currentGrid.RemovePickup(i, j, list[0]);
					list.RemoveAt(0);
				}
			}
		}
		// The piety log and the piety event must carry the same net value, here -pietyCost +
		// pietyRefund.
		this.god.AddPietyMessage(TextManager.getTextManager().GetText("God_PietyLog_Boon"), -_event.pietyCost + pietyRefund);
		EventManager.AddEvent(new PlayerPietyEvent(GameManager.player, -_event.pietyCost + pietyRefund, true));
	}

	public virtual void ProcessGameEvent(BoonClearanceEvent _event)
	{
		_event.god.SetBoonUsed(_event);
		// Collects every plant on the grid, then quietly removes up to 10 of them, picked at
		// random without repeats. Removing each chosen index keeps Random.Range inside the
		// shrinking list.
		List<EnemyBase> list = new List<EnemyBase>();
		GridLevel currentGrid = GameManager.gridManager.CurrentGrid;
		for (int i = 0; i < currentGrid.xBlocks; i++)
		{
			for (int j = 0; j < currentGrid.yBlocks; j++)
			{
				if (currentGrid.IsEnemy(i, j))
				{
					EnemyBase enemy = currentGrid.GetEnemy(i, j);
					if (enemy is PlantBase)
					{
						list.Add(enemy);
					}
				}
			}
		}
		int removalsLeft = 10;
		int removed = 0;
		while (removalsLeft > 0 && list.Count > 0)
		{
			removalsLeft--;
			removed++;
			int index = Random.Range(0, list.Count);
			EventManager.AddEvent(new EnemyQuietRemoveEvent(list[index]));
			list.RemoveAt(index);
		}
		// Mana gained equals the number of plants removed. With 14 plants on the grid the player
		// gains 10 mana, with 3 plants 3 mana, and with none 0, while pietyCost is charged in
		// every case.
		GameManager.player.AddMana(removed);
		this.god.AddPietyMessage(TextManager.getTextManager().GetText("God_PietyLog_Boon"), -_event.pietyCost);
		EventManager.AddEvent(new PlayerPietyEvent(GameManager.player, -_event.pietyCost, true));
	}

	public virtual void ProcessGameEvent(BoonGreenbloodEvent _event)
	{
		_event.god.SetBoonUsed(_event);
		// Spawns 3 plants, or 6 with the corrode handler. A curse cure is queued only if the
		// player is cursed.
		this.SpawnPlants(3);
		if (EventManager.GetHandlerByType(typeof(EarthmotherCorrodeHandler)) != null)
		{
			this.SpawnPlants(3);
		}
		if (GameManager.player.Effects.CheckEffect(typeof(CursedEffect)))
		{
			EventManager.AddEvent(new PlayerCurseCureEvent(GameManager.player));
		}
		GridLevel currentGrid = GameManager.gridManager.CurrentGrid;
		for (int i = 0; i < currentGrid.xBlocks; i++)
		{
			for (int j = 0; j < currentGrid.yBlocks; j++)
			{
				if (currentGrid.IsEnemy(i, j))
				{
					EnemyBase enemy = currentGrid.GetEnemy(i, j);
					// CorrodedEffect goes on every enemy standing on the grid, with no exception
					// for plants.
					enemy.Effects.AddEffect(typeof(CorrodedEffect));
				}
			}
		}
		this.god.AddPietyMessage(TextManager.getTextManager().GetText("God_PietyLog_Boon"), -_event.pietyCost);
		EventManager.AddEvent(new PlayerPietyEvent(GameManager.player, -_event.pietyCost, true));
	}

	public virtual void ProcessGameEvent(BoonEntangleEvent _event)
	{
		_event.god.SetBoonUsed(_event);
		// Spawns 5 plants, or 10 with the corrode handler, then slows the other enemies.
		this.SpawnPlants(5);
		if (EventManager.GetHandlerByType(typeof(EarthmotherCorrodeHandler)) != null)
		{
			this.SpawnPlants(5);
		}
		GridLevel currentGrid = GameManager.gridManager.CurrentGrid;
		for (int i = 0; i < currentGrid.xBlocks; i++)
		{
			for (int j = 0; j < currentGrid.yBlocks; j++)
			{
				if (currentGrid.IsEnemy(i, j))
				{
					EnemyBase enemy = currentGrid.GetEnemy(i, j);
					// Skips enemies that are already slowed, so the effect is not added twice, and
					// skips PlantBase subclasses.
					if (!enemy.Effects.CheckEffect(typeof(SlowedEffect)) && !enemy.GetType().IsSubclassOf(typeof(PlantBase)))
					{
						enemy.Effects.AddEffect(typeof(SlowedEffect));
					}
				}
			}
		}
		this.god.AddPietyMessage(TextManager.getTextManager().GetText("God_PietyLog_Boon"), -_event.pietyCost);
		EventManager.AddEvent(new PlayerPietyEvent(GameManager.player, -_event.pietyCost, true));
	}

	public virtual void ProcessGameEvent(BoonVineFormEvent _event)
	{
		_event.god.SetBoonUsed(_event);
		// Gives 2 plants (4 with the corrode handler), a DamageReductionEffect and 4 more maximum
		// health. HealthMax is raised without any change to current health.
		this.SpawnPlants(2);
		if (EventManager.GetHandlerByType(typeof(EarthmotherCorrodeHandler)) != null)
		{
			this.SpawnPlants(2);
		}
		GameManager.player.Effects.AddEffect(typeof(DamageReductionEffect));
		PlayerObject player = GameManager.player;
		player.HealthMax += 4;
		this.god.AddPietyMessage(TextManager.getTextManager().GetText("God_PietyLog_Boon"), -_event.pietyCost);
		EventManager.AddEvent(new PlayerPietyEvent(GameManager.player, -_event.pietyCost, true));
	}

	public virtual void ProcessGameEvent(BoonEarthPowerEvent _event)
	{
		_event.god.SetBoonUsed(_event);
		this.SpawnPlants(3);
		if (EventManager.GetHandlerByType(typeof(EarthmotherCorrodeHandler)) != null)
		{
			this.SpawnPlants(3);
		}
		// Adds 20 to the conversion amount, then queues a UI refresh so the panels show the new
		// value.
		GameManager.player.AddConversionAmount(20);
		EventManager.AddEvent(new UIRefreshPanelsEvent());
		this.god.AddPietyMessage(TextManager.getTextManager().GetText("God_PietyLog_Boon"), -_event.pietyCost);
		EventManager.AddEvent(new PlayerPietyEvent(GameManager.player, -_event.pietyCost, true));
	}

	public virtual void ProcessGameEvent(OnWorshipEvent _event)
	{
		// Worship gives a flat 5 piety and spawns a PetrifyGlyph with zeroed ConversionValue and
		// Value on the player's cell. The MoveEvent to that same cell is queued after the spawn.
		this.god.AddPietyMessage(TextManager.getTextManager().GetText("GodOnWorship_Earthmother"), 5);
		EventManager.AddEvent(new PlayerPietyEvent(GameManager.player, 5));
		PetrifyGlyph petrifyGlyph = new PetrifyGlyph();
		petrifyGlyph.ConversionValue = 0;
		petrifyGlyph.Value = 0;
		EventManager.AddEvent(new ItemSpawnEvent(GameManager.gridManager.CurrentGrid, new GridPos(GameManager.player.GridPosX, GameManager.player.GridPosY), petrifyGlyph));
		EventManager.AddEvent(new MoveEvent(GameManager.player.GridPosX, GameManager.player.GridPosY));
	}
}

/// <summary>
/// Derives from PlayerPoisonedRegenHandler but clears the inherited typeList, keeping only
/// poison-cure and piety events at priority 5. The inherited oldHealthHandler holds the handler it
/// stands in for.
/// </summary>
public class EarthmotherPunishmentHandler : PlayerPoisonedRegenHandler
{
	public EarthmotherPunishmentHandler() : base(null)
	{
		this.priority = 5;
		this.typeList.Clear();
		this.typeList.Add(typeof(PlayerPoisonCureEvent));
		this.typeList.Add(typeof(PlayerPietyEvent));
	}

	/// <summary>
	/// When the stored handler is itself a PlayerPoisonedRegenHandler, this unlinks it by taking
	/// its oldHealthHandler in its place and removes PoisonPlayerEffect. Otherwise the cure changes
	/// nothing here.
	/// </summary>
	public virtual void ProcessGameEvent(PlayerPoisonCureEvent _event)
	{
		if (this.oldHealthHandler != null)
		{
			PlayerPoisonedRegenHandler playerPoisonedRegenHandler = this.oldHealthHandler as PlayerPoisonedRegenHandler;
			if (playerPoisonedRegenHandler != null)
			{
				this.oldHealthHandler = playerPoisonedRegenHandler.oldHealthHandler;
				_event.player.Effects.RemoveEffect(typeof(PoisonPlayerEffect));
			}
		}
	}

	public virtual void ProcessGameEvent(PlayerPietyEvent _event)
	{
		// A piety gain ends the punishment: the handler removes itself and registers the stored
		// handler again. A change of zero or a loss leaves it in place.
		if (_event.pietyChange > 0 && this.oldHealthHandler != null)
		{
			EventManager.RemoveHandler(this);
			EventManager.AddHandler(this.oldHealthHandler);
		}
	}
}

/// <summary>
/// Rewards killing undead and burning enemies, converting items, levelling up and being poisoned or
/// mana-burned. It punishes poisoning enemies, life steal, potions and blood pools, and carries out
/// the Glowing Guardian boons. Poisoning enemies are tracked in the god's enemyPoisoned collection.
/// </summary>
public class GlowingGuardianHandler : BaseGodHandler
{
	public GlowingGuardianHandler(GodBase _god) : base(_god)
	{
		// Seeds manaburned from the player's current effects, so a mana burn that is already
		// active earns no piety on the next PlayerManaBurnedEvent.
		if (GameManager.player.Effects.CheckEffect(typeof(ManaBurnEffect)))
		{
			this.manaburned = true;
		}
		this.typeList.Add(typeof(EnemyQuietRemoveEvent));
		this.typeList.Add(typeof(EnemyDeathEvent));
		this.typeList.Add(typeof(PlayerConvertItemEvent));
		this.typeList.Add(typeof(LevelUpEvent));
		this.typeList.Add(typeof(PlayerPoisonedEvent));
		this.typeList.Add(typeof(PlayerManaBurnedEvent));
		this.typeList.Add(typeof(PlayerManaBurnCureEvent));
		this.typeList.Add(typeof(EnemyPoisonedEvent));
		this.typeList.Add(typeof(GoldPickupEvent));
		this.typeList.Add(typeof(BloodPowerGlyphCastEvent));
		this.typeList.Add(typeof(PlayerLifeStealEvent));
		this.typeList.Add(typeof(QuaffHealthPotionEvent));
		this.typeList.Add(typeof(QuaffManaPotionEvent));
		this.typeList.Add(typeof(PlayerDrinkBloodpoolEvent));
		this.typeList.Add(typeof(BoonHumilityEvent));
		this.typeList.Add(typeof(BoonAbsolutionEvent));
		this.typeList.Add(typeof(BoonSanctifyEvent));
		this.typeList.Add(typeof(BoonCleansingEvent));
		this.typeList.Add(typeof(BoonProtectionEvent));
		this.typeList.Add(typeof(BoonEnlightenEvent));
		this.typeList.Add(typeof(OnWorshipEvent));
	}

	public virtual void ProcessGameEvent(EnemyQuietRemoveEvent _event)
	{
		// Drops a removed enemy from enemyPoisoned so the collection does not keep enemies that
		// have left the grid.
		if (((GodGlowingGuardian)this.god).enemyPoisoned.Contains(_event.enemy))
		{
			((GodGlowingGuardian)this.god).enemyPoisoned.Remove(_event.enemy);
		}
	}

	public virtual void ProcessGameEvent(EnemyDeathEvent _event)
	{
		// The undead and burning checks are independent, so an enemy that is both gives 2 piety.
		// Enemies with NoExperienceEffect give none.
		if (_event.enemy.Effects.CheckEffect(typeof(UndeadEffect)) && !_event.enemy.Effects.CheckEffect(typeof(NoExperienceEffect)))
		{
			this.god.AddPietyMessage(TextManager.getTextManager().GetText("GodHappy_GlowingGuardian_01"), 1);
			EventManager.AddEvent(new PlayerPietyEvent(_event.player, 1));
			EventManager.AddEvent(new CodexAddGodLikeEntryEvent("GodHappy_GlowingGuardian_01"));
		}
		if (_event.enemy.Effects.CheckEffect(typeof(BurningEffect)) && !_event.enemy.Effects.CheckEffect(typeof(NoExperienceEffect)))
		{
			this.god.AddPietyMessage(TextManager.getTextManager().GetText("GodHappy_GlowingGuardian_09"), 1);
			EventManager.AddEvent(new PlayerPietyEvent(_event.player, 1));
			EventManager.AddEvent(new CodexAddGodLikeEntryEvent("GodHappy_GlowingGuardian_09"));
		}
		if (((GodGlowingGuardian)this.god).enemyPoisoned.Contains(_event.enemy))
		{
			((GodGlowingGuardian)this.god).enemyPoisoned.Remove(_event.enemy);
		}
	}

	public virtual void ProcessGameEvent(PlayerConvertItemEvent _event)
	{
		// These are exact type checks, so subclasses of the glyphs do not count. Blood power and
		// poison glyphs give 10 piety and return early, which skips the _05 codex entry.
		if (_event.item.GetType() == typeof(BloodPowerGlyph) || _event.item.GetType() == typeof(PoisonGlyph))
		{
			this.god.AddPietyMessage(TextManager.getTextManager().GetText("GodHappy_GlowingGuardian_04"), 10);
			EventManager.AddEvent(new PlayerPietyEvent(_event.player, 10));
			EventManager.AddEvent(new CodexAddGodLikeEntryEvent("GodHappy_GlowingGuardian_04"));
			return;
		}
		// Any quaffable item other than health and mana potions gives 2. Everything else,
		// including those two potions and non-quaffable items, gives 5. Both paths add the same
		// _05 codex entry.
		if ((_event.item.ItemType & InventoryItemType.Quaffable) > InventoryItemType.None && _event.item.GetType() != typeof(HealthPotionItem) && _event.item.GetType() != typeof(ManaPotionItem))
		{
			this.god.AddPietyMessage(TextManager.getTextManager().GetText("GodHappy_GlowingGuardian_05_1"), 2);
			EventManager.AddEvent(new PlayerPietyEvent(_event.player, 2));
		}
		else
		{
			this.god.AddPietyMessage(TextManager.getTextManager().GetText("GodHappy_GlowingGuardian_05"), 5);
			EventManager.AddEvent(new PlayerPietyEvent(_event.player, 5));
		}
		EventManager.AddEvent(new CodexAddGodLikeEntryEvent("GodHappy_GlowingGuardian_05"));
	}

	public virtual void ProcessGameEvent(LevelUpEvent _event)
	{
		// The reward grows with levelNumber, which starts at 0. Without
		// GlowingGuardianPietyHandler, successive level-ups give 3, 6, 9; with it they give 0, 2,
		// 4. The counter advances only after the reward is paid.
		if (EventManager.GetHandlerByType(typeof(GlowingGuardianPietyHandler)) == null)
		{
			this.god.AddPietyMessage(TextManager.getTextManager().GetText("GodHappy_GlowingGuardian_06"), 3 + this.levelNumber * 3);
			EventManager.AddEvent(new PlayerPietyEvent(_event.player, 3 + this.levelNumber * 3));
		}
		else
		{
			this.god.AddPietyMessage(TextManager.getTextManager().GetText("GodHappy_GlowingGuardian_06"), 0 + this.levelNumber * 2);
			EventManager.AddEvent(new PlayerPietyEvent(_event.player, 0 + this.levelNumber * 2));
		}
		this.levelNumber++;
		EventManager.AddEvent(new CodexAddGodLikeEntryEvent("GodHappy_GlowingGuardian_06"));
	}

	public virtual void ProcessGameEvent(PlayerPoisonedEvent _event)
	{
		// An enemy already in enemyPoisoned gives nothing again. A null enemy still gives piety
		// but is not tracked, so poisoning from no enemy pays every time.
		if (((GodGlowingGuardian)this.god).enemyPoisoned.Contains(_event.enemy) && _event.enemy != null)
		{
			return;
		}
		this.god.AddPietyMessage(TextManager.getTextManager().GetText("GodHappy_GlowingGuardian_07"), 2);
		EventManager.AddEvent(new PlayerPietyEvent(_event.player, 2));
		if (_event.enemy != null)
		{
			((GodGlowingGuardian)this.god).enemyPoisoned.Add(_event.enemy);
		}
		EventManager.AddEvent(new CodexAddGodLikeEntryEvent("GodHappy_GlowingGuardian_07"));
	}

	public virtual void ProcessGameEvent(PlayerManaBurnedEvent _event)
	{
		// Pays only on the change into mana burn. Further burns give nothing while manaburned is
		// set, until PlayerManaBurnCureEvent clears it.
		if (!this.manaburned)
		{
			this.god.AddPietyMessage(TextManager.getTextManager().GetText("GodHappy_GlowingGuardian_08"), 2);
			EventManager.AddEvent(new PlayerPietyEvent(_event.player, 2));
			EventManager.AddEvent(new CodexAddGodLikeEntryEvent("GodHappy_GlowingGuardian_08"));
		}
		this.manaburned = true;
	}

	public virtual void ProcessGameEvent(PlayerManaBurnCureEvent _event)
	{
		this.manaburned = false;
	}

	public virtual void ProcessGameEvent(EnemyPoisonedEvent _event)
	{
		this.god.AddPietyMessage(TextManager.getTextManager().GetText("GodAngry_GlowingGuardian_02"), -10);
		EventManager.AddEvent(new PlayerPietyEvent(_event.player, -10));
		EventManager.AddEvent(new CodexAddGodLikeEntryEvent("GodAngry_GlowingGuardian_02"));
	}

	public virtual void ProcessGameEvent(GoldPickupEvent _event)
	{
	}

	public virtual void ProcessGameEvent(BloodPowerGlyphCastEvent _event)
	{
		this.god.AddPietyMessage(TextManager.getTextManager().GetText("GodAngry_GlowingGuardian_03"), -20);
		EventManager.AddEvent(new PlayerPietyEvent(_event.player, -20));
		EventManager.AddEvent(new CodexAddGodLikeEntryEvent("GodAngry_GlowingGuardian_03"));
	}

	public virtual void ProcessGameEvent(PlayerLifeStealEvent _event)
	{
		this.god.AddPietyMessage(TextManager.getTextManager().GetText("GodAngry_GlowingGuardian_04"), -10);
		EventManager.AddEvent(new PlayerPietyEvent(_event.player, -10));
		EventManager.AddEvent(new CodexAddGodLikeEntryEvent("GodAngry_GlowingGuardian_04"));
	}

	public virtual void ProcessGameEvent(QuaffHealthPotionEvent _event)
	{
		this.god.AddPietyMessage(TextManager.getTextManager().GetText("GodAngry_GlowingGuardian_05"), -10);
		EventManager.AddEvent(new PlayerPietyEvent(_event.player, -10));
		EventManager.AddEvent(new CodexAddGodLikeEntryEvent("GodAngry_GlowingGuardian_05"));
	}

	public virtual void ProcessGameEvent(QuaffManaPotionEvent _event)
	{
		this.god.AddPietyMessage(TextManager.getTextManager().GetText("GodAngry_GlowingGuardian_06"), -10);
		EventManager.AddEvent(new PlayerPietyEvent(_event.player, -10));
		EventManager.AddEvent(new CodexAddGodLikeEntryEvent("GodAngry_GlowingGuardian_06"));
	}

	public virtual void ProcessGameEvent(PlayerDrinkBloodpoolEvent _event)
	{
		this.god.AddPietyMessage(TextManager.getTextManager().GetText("GodAngry_GlowingGuardian_07"), -10);
		EventManager.AddEvent(new PlayerPietyEvent(_event.player, -10));
		EventManager.AddEvent(new CodexAddGodLikeEntryEvent("GodAngry_GlowingGuardian_07"));
	}

	public virtual void ProcessGameEvent(BoonHumilityEvent _event)
	{
		// Works only at level 2 or above. At level 1 the boon is neither marked used nor charged.
		if (GameManager.player.Level > 1)
		{
			_event.god.SetBoonUsed(_event);
			EventManager.AddEvent(new ChangeLevelNumberEvent(GameManager.player, GameManager.player.Level - 1));
			GameManager.player.Effects.AddEffect(typeof(HumilityBoonEffect));
			this.god.AddPietyMessage(TextManager.getTextManager().GetText("God_PietyLog_Boon"), -_event.pietyCost);
			EventManager.AddEvent(new PlayerPietyEvent(GameManager.player, -_event.pietyCost, true));
		}
	}

	public virtual void ProcessGameEvent(BoonAbsolutionEvent _event)
	{
		_event.god.SetBoonUsed(_event);
		// Looks for the lowest-level enemy at or below the player's level that is not a boss,
		// undead, pacifist or experience-free. Because the comparison is a strict >, ties keep the
		// first enemy found in x-then-y order. For example, a level 5 player facing enemies at
		// levels 3, 2 and 2 gets the first level-2 enemy.
		EnemyBase enemyBase = null;
		GridLevel currentGrid = GameManager.gridManager.CurrentGrid;
		for (int i = 0; i < currentGrid.xBlocks; i++)
		{
			for (int j = 0; j < currentGrid.yBlocks; j++)
			{
				EnemyBase enemy = GameManager.gridManager.CurrentGrid.GetEnemy(i, j);
				if (enemy != null && enemy.Level <= GameManager.player.Level && !enemy.IsBoss && !enemy.Effects.CheckEffect(typeof(UndeadEffect)) && !enemy.Effects.CheckEffect(typeof(PacifistEffect)) && !enemy.Effects.CheckEffect(typeof(NoExperienceEffect)) && (enemyBase == null || enemyBase.Level > enemy.Level))
				{
					enemyBase = enemy;
				}
			}
		}
		if (enemyBase != null)
		{
			// Health is set to 0 before Kill, and the cell is cleared here. The extra 4 max health
			// and the prayer bead come only when a target was found, but pietyCost is charged
			// either way.
			enemyBase.Health = 0;
			enemyBase.Kill();
			GameManager.gridManager.CurrentGrid.RemoveEnemy(enemyBase.GridPosX, enemyBase.GridPosY);
			PlayerObject player = GameManager.player;
			player.HealthMax += 4;
			EventManager.AddEvent(new InventoryAddItemEvent(GameManager.player, new PrayerBeadItem()));
		}
		this.god.AddPietyMessage(TextManager.getTextManager().GetText("God_PietyLog_Boon"), -_event.pietyCost);
		EventManager.AddEvent(new PlayerPietyEvent(GameManager.player, -_event.pietyCost, true));
	}

	public virtual void ProcessGameEvent(BoonSanctifyEvent _event)
	{
		// Refused while BlessStrikeEffect is active, in which case nothing is used or charged.
		// Otherwise it adds the effect and takes 75 from BonusDamagePercentage.
		if (!GameManager.player.Effects.CheckEffect(typeof(BlessStrikeEffect)))
		{
			_event.god.SetBoonUsed(_event);
			GameManager.player.Effects.AddEffect(typeof(BlessStrikeEffect));
			GameManager.player.BonusDamagePercentage -= 75;
			this.god.AddPietyMessage(TextManager.getTextManager().GetText("God_PietyLog_Boon"), -_event.pietyCost);
			EventManager.AddEvent(new PlayerPietyEvent(GameManager.player, -_event.pietyCost, true));
		}
	}

	public virtual void ProcessGameEvent(BoonCleansingEvent _event)
	{
		_event.god.SetBoonUsed(_event);
		GameManager.player.Effects.RemoveEffect(typeof(CorrodedEffect));
		if (GameManager.player.Effects.CheckEffect(typeof(WeakenedEffect)))
		{
			GameManager.player.Effects.RemoveEffectInstance(typeof(WeakenedEffect), new WeakenedEffect(GameManager.player.Effects, 1f));
		}
		// Poison and mana-burn cures are queued as events, so their handlers, including this
		// handler's manaburned reset, receive them.
		EventManager.AddEvent(new PlayerPoisonCureEvent(GameManager.player));
		EventManager.AddEvent(new PlayerManaBurnCureEvent(GameManager.player));
		if (!GameManager.player.Effects.CheckEffect(typeof(BlessStrikeEffect)))
		{
			GameManager.player.Effects.AddEffect(typeof(BlessStrikeEffect));
		}
		EventManager.AddEvent(new InventoryAddItemEvent(GameManager.player, new PrayerBeadItem()));
		this.god.AddPietyMessage(TextManager.getTextManager().GetText("God_PietyLog_Boon"), -_event.pietyCost);
		EventManager.AddEvent(new PlayerPietyEvent(GameManager.player, -_event.pietyCost, true));
	}

	public virtual void ProcessGameEvent(BoonProtectionEvent _event)
	{
		_event.god.SetBoonUsed(_event);
		// Restores 35% of maximum health and of maximum mana, rounded down: HealthMax 23 gives
		// floor(8.05) = 8.
		int amount = (int)Math.Floor((double)(GameManager.player.HealthMax * 0.35f));
		GameManager.player.AddHealth(amount, false);
		amount = (int)Math.Floor((double)(GameManager.player.ManaMax * 0.35f));
		GameManager.player.AddMana(amount);
		EventManager.AddEvent(new InventoryAddItemEvent(GameManager.player, new PrayerBeadItem()));
		this.god.AddPietyMessage(TextManager.getTextManager().GetText("God_PietyLog_Boon"), -_event.pietyCost);
		EventManager.AddEvent(new PlayerPietyEvent(GameManager.player, -_event.pietyCost, true));
	}

	public virtual void ProcessGameEvent(BoonEnlightenEvent _event)
	{
		_event.god.SetBoonUsed(_event);
		PlayerObject player = GameManager.player;
		GameManager.player.Effects.AddEffect(typeof(EnlightenBoonEffect));
		// Enchants and counts each prayer bead in the inventory. With 3 beads the player gains 30
		// conversion amount and an experience event of 3; with 0 beads neither happens.
		int beadCount = 0;
		foreach (InventoryItem inventoryItem in player.Inventory.GetAllItems())
		{
			if (inventoryItem.GetType() == typeof(PrayerBeadItem))
			{
				((PrayerBeadItem)inventoryItem).Enchant();
				beadCount++;
			}
		}
		if (beadCount > 0)
		{
			player.AddConversionAmount(beadCount * 10);
			EventManager.AddEvent(new ExperienceEvent(player, (EnemyBase)null, beadCount));
		}
		player.ManaMax += 5;
		// Queues one curse cure per CursedEffect stack, counted once before the loop: EffectCount
		// 2 queues two cures.
		int curseStacks = 0;
		if (GameManager.player.Effects.CheckEffect(typeof(CursedEffect)))
		{
			curseStacks = GameManager.player.Effects.GetEffectInstance(typeof(CursedEffect)).EffectCount;
		}
		while (curseStacks > 0)
		{
			curseStacks--;
			EventManager.AddEvent(new PlayerCurseCureEvent(GameManager.player));
		}
		this.god.AddPietyMessage(TextManager.getTextManager().GetText("God_PietyLog_Boon"), -_event.pietyCost);
		EventManager.AddEvent(new PlayerPietyEvent(GameManager.player, -_event.pietyCost, true));
	}

	public virtual void ProcessGameEvent(OnWorshipEvent _event)
	{
		// Worship pays 5 piety per player level, so a level 4 player gains 20.
		this.god.AddPietyMessage(TextManager.getTextManager().GetText("GodOnWorship_GlowingGuardian"), GameManager.player.Level * 5);
		EventManager.AddEvent(new PlayerPietyEvent(GameManager.player, GameManager.player.Level * 5));
	}

	/// <summary>
	/// Set from the player's effects in the constructor, set by a mana-burn event and cleared by a
	/// mana-burn cure.
	/// </summary>
	private bool manaburned;

	/// <summary>
	/// Counts the LevelUpEvents handled so far, starting at 0, and scales the level-up reward.
	/// </summary>
	private int levelNumber;
}

/// <summary>
/// Handler at priority 10 that gives each spawned enemy a MagicResistEffect. Its presence in
/// EventManager also switches GlowingGuardianHandler to the smaller level-up reward.
/// </summary>
public class GlowingGuardianPietyHandler : GameEventHandler
{
	public GlowingGuardianPietyHandler() : base(10)
	{
		this.typeList.Add(typeof(EnemySpawnEvent));
	}

	public virtual void ProcessGameEvent(EnemySpawnEvent _event)
	{
		// Reads the enemy from the spawn event's parentLevel at gridX and gridY, then adds a
		// MagicResistEffect built with 15f and 100.
		EnemyBase enemy = _event.parentLevel.GetEnemy(_event.gridX, _event.gridY);
		enemy.Effects.AddEffectInstance(typeof(MagicResistEffect), new MagicResistEffect(enemy.Effects, 15f, 100));
	}
}
