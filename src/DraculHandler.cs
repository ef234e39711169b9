/*
 * Adjusts Dracul piety from combat, healing and blood-pool events and applies the Blood boons.
 * Rewards and penalties each go through the god's piety message, a queued PlayerPietyEvent and
 * usually a codex entry. The god's enemyLifeStolen set records enemies already drained, so life
 * steal pays once per enemy. Entries are dropped when the enemy dies or is quietly removed.
 * poolPiety, raised by each Blood Tithe, sets the blood-pool reward.
 */
using System;

public class DraculHandler : BaseGodHandler
{
	public DraculHandler(GodBase _god) : base(_god)
	{
		this.typeList.Add(typeof(EnemyQuietRemoveEvent));
		this.typeList.Add(typeof(EnemyDeathEvent));
		this.typeList.Add(typeof(PlayerConvertItemEvent));
		this.typeList.Add(typeof(PlayerDrinkBloodpoolEvent));
		this.typeList.Add(typeof(PlayerLifeStealEvent));
		this.typeList.Add(typeof(HealGlyphCastEvent));
		this.typeList.Add(typeof(DeathProtectionGlyphCastEvent));
		this.typeList.Add(typeof(QuaffHealthPotionEvent));
		this.typeList.Add(typeof(BoonBloodCurseEvent));
		this.typeList.Add(typeof(BoonBloodTitheEvent));
		this.typeList.Add(typeof(BoonBloodPowerEvent));
		this.typeList.Add(typeof(BoonBloodHungerEvent));
		this.typeList.Add(typeof(BoonBloodShieldEvent));
		this.typeList.Add(typeof(BoonBloodSwellEvent));
		this.typeList.Add(typeof(OnWorshipEvent));
		// Zero means a blood-pool drink pays the minimum of 1.
		this.poolPiety = 0;
	}

	public virtual void ProcessGameEvent(EnemyQuietRemoveEvent _event)
	{
		// Keeps the set limited to enemies still in play, so it does not hold removed ones.
		if (((GodDracul)this.god).enemyLifeStolen.Contains(_event.enemy))
		{
			((GodDracul)this.god).enemyLifeStolen.Remove(_event.enemy);
		}
	}

	public virtual void ProcessGameEvent(EnemyDeathEvent _event)
	{
		// Undead is tested first, so an undead kill only costs 5 and never also gives the +2;
		// kills with NoExperienceEffect give nothing.
		if (_event.enemy.Effects.CheckEffect(typeof(UndeadEffect)))
		{
			this.god.AddPietyMessage(TextManager.getTextManager().GetText("GodAngry_Dracul_01"), -5);
			EventManager.AddEvent(new PlayerPietyEvent(GameManager.player, -5));
			EventManager.AddEvent(new CodexAddGodLikeEntryEvent("GodAngry_Dracul_01"));
		}
		else if (!_event.enemy.Effects.CheckEffect(typeof(NoExperienceEffect)))
		{
			this.god.AddPietyMessage(TextManager.getTextManager().GetText("GodHappy_Dracul_01"), 2);
			EventManager.AddEvent(new PlayerPietyEvent(GameManager.player, 2));
			EventManager.AddEvent(new CodexAddGodLikeEntryEvent("GodHappy_Dracul_01"));
		}
		if (((GodDracul)this.god).enemyLifeStolen.Contains(_event.enemy))
		{
			((GodDracul)this.god).enemyLifeStolen.Remove(_event.enemy);
		}
	}

	public virtual void ProcessGameEvent(PlayerConvertItemEvent _event)
	{
		// Exact type matches, so subclasses of these items earn nothing; the glyph branch returns
		// before the potion test.
		if (_event.item.GetType() == typeof(HealGlyph) || _event.item.GetType() == typeof(DeathProtectionGlyph))
		{
			this.god.AddPietyMessage(TextManager.getTextManager().GetText("GodHappy_Dracul_02"), 10);
			EventManager.AddEvent(new PlayerPietyEvent(_event.player, 10));
			EventManager.AddEvent(new CodexAddGodLikeEntryEvent("GodHappy_Dracul_02"));
			return;
		}
		if (_event.item.GetType() == typeof(HealthPotionItem))
		{
			this.god.AddPietyMessage(TextManager.getTextManager().GetText("GodHappy_Dracul_03"), 5);
			EventManager.AddEvent(new PlayerPietyEvent(_event.player, 5));
			EventManager.AddEvent(new CodexAddGodLikeEntryEvent("GodHappy_Dracul_03"));
		}
	}

	public virtual void ProcessGameEvent(PlayerDrinkBloodpoolEvent _event)
	{
		// Reward is poolPiety floored at 1: no tithes give 1, three tithes give 3.
		int num = this.poolPiety;
		if (num < 1)
		{
			num = 1;
		}
		this.god.AddPietyMessage(TextManager.getTextManager().GetText("GodHappy_Dracul_04"), num);
		EventManager.AddEvent(new PlayerPietyEvent(_event.player, num));
		EventManager.AddEvent(new CodexAddGodLikeEntryEvent("GodHappy_Dracul_04"));
	}

	public virtual void ProcessGameEvent(PlayerLifeStealEvent _event)
	{
		// Pays only for an enemy's first life steal; the enemy is recorded before the reward, so
		// later steals from it earn nothing until it dies or is removed.
		if (!_event.enemy.Effects.CheckEffect(typeof(NoExperienceEffect)) && !((GodDracul)this.god).enemyLifeStolen.Contains(_event.enemy))
		{
			((GodDracul)this.god).enemyLifeStolen.Add(_event.enemy);
			this.god.AddPietyMessage(TextManager.getTextManager().GetText("GodHappy_Dracul_04"), 1);
			EventManager.AddEvent(new PlayerPietyEvent(_event.player, 1));
			EventManager.AddEvent(new CodexAddGodLikeEntryEvent("GodHappy_Dracul_05"));
		}
	}

	public virtual void ProcessGameEvent(HealGlyphCastEvent _event)
	{
		// Every heal-glyph cast costs 5, with the same message and codex entry as a
		// death-protection cast.
		this.god.AddPietyMessage(TextManager.getTextManager().GetText("GodAngry_Dracul_02"), -5);
		EventManager.AddEvent(new PlayerPietyEvent(GameManager.player, -5));
		EventManager.AddEvent(new CodexAddGodLikeEntryEvent("GodAngry_Dracul_02"));
	}

	public virtual void ProcessGameEvent(DeathProtectionGlyphCastEvent _event)
	{
		this.god.AddPietyMessage(TextManager.getTextManager().GetText("GodAngry_Dracul_02"), -5);
		EventManager.AddEvent(new PlayerPietyEvent(GameManager.player, -5));
		EventManager.AddEvent(new CodexAddGodLikeEntryEvent("GodAngry_Dracul_02"));
	}

	public virtual void ProcessGameEvent(QuaffHealthPotionEvent _event)
	{
		this.god.AddPietyMessage(TextManager.getTextManager().GetText("GodAngry_Dracul_03"), -5);
		EventManager.AddEvent(new PlayerPietyEvent(GameManager.player, -5));
		EventManager.AddEvent(new CodexAddGodLikeEntryEvent("GodAngry_Dracul_03"));
	}

	public virtual void ProcessGameEvent(BoonBloodCurseEvent _event)
	{
		// At level 10 or above the boon does nothing and is not marked used. Otherwise it raises
		// the level by one and, unlike the other boons, grants 20 piety rather than charging
		// pietyCost.
		if (GameManager.player.Level >= 10)
		{
			return;
		}
		_event.god.SetBoonUsed(_event);
		GameManager.player.Effects.AddEffect(typeof(BloodCurseBoonEffect));
		EventManager.AddEvent(new ChangeLevelNumberEvent(GameManager.player, GameManager.player.Level + 1));
		this.god.AddPietyMessage(TextManager.getTextManager().GetText("God_PietyLog_Boon"), 20);
		EventManager.AddEvent(new PlayerPietyEvent(GameManager.player, 20, true));
	}

	public virtual void ProcessGameEvent(BoonBloodTitheEvent _event)
	{
		// Needs more than 5 max health so the 5-point cut leaves at least 1; health is then
		// clamped to the new max, e.g. HealthMax 12 and Health 10 become 7 and 7.
		if (GameManager.player.HealthMax <= 5)
		{
			return;
		}
		_event.god.SetBoonUsed(_event);
		GameManager.player.HealthMax -= 5;
		if (GameManager.player.HealthMax < 1)
		{
			GameManager.player.HealthMax = 1;
		}
		if (GameManager.player.Health > GameManager.player.HealthMax)
		{
			GameManager.player.Health = GameManager.player.HealthMax;
		}
		GameManager.player.SetMiniHealthBar();
		GameManager.player.Effects.AddEffect(typeof(BloodTitheBoonEffect));
		// The first tithe adds the effect; later ones add another instance built with 0.05.
		if (!GameManager.player.Effects.CheckEffect(typeof(SanguineEffect)))
		{
			GameManager.player.Effects.AddEffect(typeof(SanguineEffect));
		}
		else
		{
			GameManager.player.Effects.AddEffectInstance(typeof(SanguineEffect), new SanguineEffect(GameManager.player.Effects, 0.05f));
		}
		GameManager.player.BaseDamage++;
		// Each tithe raises the blood-pool reward by one.
		this.poolPiety++;
		this.god.AddPietyMessage(TextManager.getTextManager().GetText("God_PietyLog_Boon"), -_event.pietyCost);
		EventManager.AddEvent(new PlayerPietyEvent(GameManager.player, -_event.pietyCost, true));
	}

	public virtual void ProcessGameEvent(BoonBloodPowerEvent _event)
	{
		_event.god.SetBoonUsed(_event);
		GameManager.player.ManaMax += 2;
		this.god.AddPietyMessage(TextManager.getTextManager().GetText("God_PietyLog_Boon"), -_event.pietyCost);
		EventManager.AddEvent(new PlayerPietyEvent(GameManager.player, -_event.pietyCost, true));
	}

	public virtual void ProcessGameEvent(BoonBloodHungerEvent _event)
	{
		_event.god.SetBoonUsed(_event);
		GameManager.player.Effects.AddEffectInstance(typeof(PlayerLifeStealEffect), new PlayerLifeStealEffect(GameManager.player.Effects, 1));
		GameManager.player.BaseDamage++;
		// MaxResistance drops by 20 but not below 0, e.g. 15 becomes 0. Existing resist effects
		// then receive an instance built with 0 and the new MaxResistance; a resist type the
		// player lacks is not added.
		GameManager.player.MaxResistance -= 20;
		if (GameManager.player.MaxResistance < 0)
		{
			GameManager.player.MaxResistance = 0;
		}
		PhysicalResistEffect physicalResistEffect = new PhysicalResistEffect(GameManager.player.Effects, 0f, GameManager.player.MaxResistance);
		MagicResistEffect magicResistEffect = new MagicResistEffect(GameManager.player.Effects, 0f, GameManager.player.MaxResistance);
		if (GameManager.player.Effects.CheckEffect(typeof(PhysicalResistEffect)))
		{
			GameManager.player.Effects.AddEffectInstance(typeof(PhysicalResistEffect), physicalResistEffect);
		}
		if (GameManager.player.Effects.CheckEffect(typeof(MagicResistEffect)))
		{
			GameManager.player.Effects.AddEffectInstance(typeof(MagicResistEffect), magicResistEffect);
		}
		this.god.AddPietyMessage(TextManager.getTextManager().GetText("God_PietyLog_Boon"), -_event.pietyCost);
		EventManager.AddEvent(new PlayerPietyEvent(GameManager.player, -_event.pietyCost, true));
	}

	public virtual void ProcessGameEvent(BoonBloodShieldEvent _event)
	{
		_event.god.SetBoonUsed(_event);
		// Both instances are built with 15 and the current MaxResistance.
		PhysicalResistEffect physicalResistEffect = new PhysicalResistEffect(GameManager.player.Effects, 15f, GameManager.player.MaxResistance);
		MagicResistEffect magicResistEffect = new MagicResistEffect(GameManager.player.Effects, 15f, GameManager.player.MaxResistance);
		GameManager.player.Effects.AddEffectInstance(typeof(PhysicalResistEffect), physicalResistEffect);
		GameManager.player.Effects.AddEffectInstance(typeof(MagicResistEffect), magicResistEffect);
		this.god.AddPietyMessage(TextManager.getTextManager().GetText("God_PietyLog_Boon"), -_event.pietyCost);
		EventManager.AddEvent(new PlayerPietyEvent(GameManager.player, -_event.pietyCost, true));
	}

	public virtual void ProcessGameEvent(BoonBloodSwellEvent _event)
	{
		_event.god.SetBoonUsed(_event);
		// Heals by the full max health, then queues a curse on the player with a null second
		// argument.
		GameManager.player.AddHealth(GameManager.player.HealthMax, false);
		EventManager.AddEvent(new PlayerCursedEvent(GameManager.player, null));
		this.god.AddPietyMessage(TextManager.getTextManager().GetText("God_PietyLog_Boon"), -_event.pietyCost);
		EventManager.AddEvent(new PlayerPietyEvent(GameManager.player, -_event.pietyCost, true));
	}

	public virtual void ProcessGameEvent(OnWorshipEvent _event)
	{
		int num = 0;
		// Counts already processed EnemyXPDeathEvents, 2 piety per non-undead enemy: three kills
		// with one undead give 4. Nothing is shown or queued when the total is 0.
		foreach (GameEvent gameEvent in EventManager.GetProcessessedEventsByType(typeof(EnemyXPDeathEvent)))
		{
			EnemyXPDeathEvent enemyXPDeathEvent = (EnemyXPDeathEvent)gameEvent;
			if (!enemyXPDeathEvent.enemy.Effects.CheckEffect(typeof(UndeadEffect)))
			{
				num += 2;
			}
		}
		if (num > 0)
		{
			this.god.AddPietyMessage(TextManager.getTextManager().GetText("GodOnWorship_Dracul"), num);
			EventManager.AddEvent(new PlayerPietyEvent(GameManager.player, num));
		}
	}

	/// <summary>
	/// Blood-pool reward, raised by one per Blood Tithe; read with a floor of 1.
	/// </summary>
	private int poolPiety;
}
