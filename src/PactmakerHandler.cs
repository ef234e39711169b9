//Code_Pactmaker

using System;
using UnityEngine;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Collections.Generic;
using System.Linq;
using System.Runtime;
using FMODUnity;
using Ionic.Zlib;

public class PactmakerHandler : GameEventHandler
{
    /// <summary>
    /// Holds enemies whose melee hit has already triggered the body pact. Entries are removed when
    /// the enemy dies or is removed quietly, so each enemy triggers the pact at most once.
    /// </summary>
    List<EnemyBase> enemyDealtDamage;
    public PactmakerHandler(GodBase _god)
    {
        enemyDealtDamage = new List<EnemyBase>();
        typeList.Add(typeof(EnemyQuietRemoveEvent));
        typeList.Add(typeof(LevelUpEvent));
        typeList.Add(typeof(EnemyDeathEvent));
        typeList.Add(typeof(QuaffHealthPotionEvent));
        typeList.Add(typeof(QuaffManaPotionEvent));
        typeList.Add(typeof(HealGlyphCastEvent));
        typeList.Add(typeof(FirstStrikeGlyphCastEvent));
        typeList.Add(typeof(MightGlyphCastEvent));
        typeList.Add(typeof(DeathProtectionGlyphCastEvent));
        typeList.Add(typeof(FireballGlyphCastEvent));
        typeList.Add(typeof(PoisonGlyphCastEvent));
        typeList.Add(typeof(PetrifyGlyphCastEvent));
        typeList.Add(typeof(WallBlastGlyphCastEvent));
        typeList.Add(typeof(KnockBackGlyphCastEvent));
        typeList.Add(typeof(RevealGlyphCastEvent));
        typeList.Add(typeof(SummonGlyphCastEvent));
        typeList.Add(typeof(SwapGlyphCastEvent));
        typeList.Add(typeof(EnemyDealMeleeDamageEvent));
        typeList.Add(typeof(PlayerConvertItemEvent));

        typeList.Add(typeof(BoonScholarPactEvent));
        typeList.Add(typeof(BoonWarriorPactEvent));
        typeList.Add(typeof(BoonAlchemistPactEvent));
        typeList.Add(typeof(BoonMindPactEvent));
        typeList.Add(typeof(BoonBodyPactEvent));
        typeList.Add(typeof(BoonSpiritPactEvent));
        typeList.Add(typeof(BoonConsensusEvent));

        typeList.Add(typeof(TriggerScholarPactEvent));
        typeList.Add(typeof(TriggerWarriorPactEvent));
        typeList.Add(typeof(TriggerAlchemistPactEvent));
        typeList.Add(typeof(TriggerMindPactEvent));
        typeList.Add(typeof(TriggerBodyPactEvent));
        typeList.Add(typeof(TriggerSpiritPactEvent));    
        // If the player already has PlayerUndeadEffect when this handler is built, all of the
        // god's boons are marked used at once.
        if(GameManager.player.Effects.CheckEffect(typeof(PlayerUndeadEffect)))
        {
            _god.SetAllBoonsUsed();
        }
    }

    public virtual void ProcessGameEvent(EnemyQuietRemoveEvent _event)
    {
        // Keeps the tracking list from holding enemies that leave the level without dying.
        if(enemyDealtDamage.Contains(_event.enemy))
        {
            enemyDealtDamage.Remove(_event.enemy);
        }
    }

    public virtual void ProcessGameEvent(TriggerScholarPactEvent _event)
    {
        PlayerObject player = GameManager.player;
        // The piety check looks at the current value. The deduction is only queued as an event.
        if (player.Piety >= 10)
        {
            EventManager.AddEvent(new PlayerPietyEvent(GameManager.player, -10, true));
            // Heals by 9999, an amount larger than any normal health value. A MightHandler is
            // added only if none is registered, so repeated level-ups do not stack handlers.
            player.AddHealth(9999, true);
            GameEventHandler handler = EventManager.GetHandlerByType(typeof(MightHandler));
            if (handler == null)
            {
                EventManager.AddHandler(new MightHandler());
            }
        }
    }

    public virtual void ProcessGameEvent(TriggerWarriorPactEvent _event)
    {
        PlayerObject player = GameManager.player;
        if (player.Piety >= 3)
        {
            EventManager.AddEvent(new PlayerPietyEvent(GameManager.player, -3, true));
            player.HealthMax += 1;
            // If health was full before the increase, it rises to the new maximum. For example,
            // 10/10 becomes 11/11, while 7/10 becomes 7/11.
            if (player.Health == player.HealthMax - 1)
            {
                player.Health = player.HealthMax;
            }
        }
    }

    public virtual void ProcessGameEvent(TriggerAlchemistPactEvent _event)
    {
        PlayerObject player = GameManager.player;
        if (player.Piety >= 4)
        {
            EventManager.AddEvent(new PlayerPietyEvent(GameManager.player, -4, true));
            // Each potion drunk under the alchemist pact, whether health or mana, gives this
            // experience event, with 3 and 3 as arguments.
            EventManager.AddEvent(new ExperienceEvent(player, null, 3, 3));
        }
    }
    public virtual void ProcessGameEvent(TriggerMindPactEvent _event)
    {
        PlayerObject player = GameManager.player;
        // Has no piety cost. Each spell cast grants 3 piety and permanently lowers base damage by
        // 1.
        if (player.Effects.CheckEffect(typeof(MindPactEffect)))
        {
            EventManager.AddEvent(new PlayerPietyEvent(GameManager.player, 3, true));
            player.BaseDamage -= 1;
        }
    }
    public virtual void ProcessGameEvent(TriggerBodyPactEvent _event)
    {
        PlayerObject player = GameManager.player;
        if (player.Piety >= 4)
        {
            EventManager.AddEvent(new PlayerPietyEvent(GameManager.player, -4, true));
            // Adds one point each of physical and magic resistance, both capped at the player's
            // MaxResistance.
            player.Effects.AddEffectInstance(typeof(PhysicalResistEffect),
                new PhysicalResistEffect(GameManager.player.Effects, 1, GameManager.player.MaxResistance));
            player.Effects.AddEffectInstance(typeof(MagicResistEffect),
                new MagicResistEffect(GameManager.player.Effects, 1, GameManager.player.MaxResistance));
        }
    }
    public virtual void ProcessGameEvent(TriggerSpiritPactEvent _event)
    {
        PlayerObject player = GameManager.player;
        if (player.Piety >= 5)
        {
            EventManager.AddEvent(new PlayerPietyEvent(GameManager.player, -5, true));
            // Costs 5 piety and adds 10 to the player's conversion amount.
            player.AddConversionAmount(10);
        }
    }

    public virtual void ProcessGameEvent(LevelUpEvent _event)
    {
        PlayerObject player = GameManager.player;
        if (player.Effects.CheckEffect(typeof(ScholarPactEffect)))
        {
            // Pact triggers go to the end of the queue, so the pact's check and cost run after the
            // events already waiting.
            EventManager.AddEventAtEndOfQueue(new TriggerScholarPactEvent());
        }
    }
    public virtual void ProcessGameEvent(EnemyDeathEvent _event)
    {
        PlayerObject player = GameManager.player;
        // Enemies with NoExperienceEffect do not trigger the warrior pact. Every death still
        // clears the enemy from the tracking list.
        if (player.Effects.CheckEffect(typeof(WarriorPactEffect)) && !_event.enemy.Effects.CheckEffect(typeof(NoExperienceEffect)))
        {
            EventManager.AddEventAtEndOfQueue(new TriggerWarriorPactEvent());
        }
        if(enemyDealtDamage.Contains(_event.enemy))
        {
            enemyDealtDamage.Remove(_event.enemy);
        }
    }
    public virtual void ProcessGameEvent(QuaffHealthPotionEvent _event)
    {
        PlayerObject player = GameManager.player;
        if (player.Effects.CheckEffect(typeof(AlchemistPactEffect)))
        {
            EventManager.AddEventAtEndOfQueue(new TriggerAlchemistPactEvent());
        }
    }
    public virtual void ProcessGameEvent(QuaffManaPotionEvent _event)
    {
        PlayerObject player = GameManager.player;
        if (player.Effects.CheckEffect(typeof(AlchemistPactEffect)))
        {
            EventManager.AddEventAtEndOfQueue(new TriggerAlchemistPactEvent());
        }
    }

    /// <summary>
    /// Shared by all twelve glyph cast handlers, so any glyph cast triggers the mind pact.
    /// </summary>
    private void CatchSpells()
    {
        PlayerObject player = GameManager.player;
        if (player.Effects.CheckEffect(typeof(MindPactEffect)))
        {
            EventManager.AddEventAtEndOfQueue(new TriggerMindPactEvent());
        }
    }
    public virtual void ProcessGameEvent(HealGlyphCastEvent _event)
    {
        CatchSpells();
    }
    public virtual void ProcessGameEvent(FirstStrikeGlyphCastEvent _event)
    {
        CatchSpells();
    }
    public virtual void ProcessGameEvent(MightGlyphCastEvent _event)
    {
        CatchSpells();
    }
    public virtual void ProcessGameEvent(DeathProtectionGlyphCastEvent _event)
    {
        CatchSpells();
    }
    public virtual void ProcessGameEvent(FireballGlyphCastEvent _event)
    {
        CatchSpells();
    }
    public virtual void ProcessGameEvent(PoisonGlyphCastEvent _event)
    {
        CatchSpells();
    }
    public virtual void ProcessGameEvent(PetrifyGlyphCastEvent _event)
    {
        CatchSpells();
    }
    public virtual void ProcessGameEvent(WallBlastGlyphCastEvent _event)
    {
        CatchSpells();
    }
    public virtual void ProcessGameEvent(KnockBackGlyphCastEvent _event)
    {
        CatchSpells();
    }
    public virtual void ProcessGameEvent(RevealGlyphCastEvent _event)
    {
        CatchSpells();
    }
    public virtual void ProcessGameEvent(SummonGlyphCastEvent _event)
    {
        CatchSpells();
    }
    public virtual void ProcessGameEvent(SwapGlyphCastEvent _event)
    {
        CatchSpells();
    }
    public virtual void ProcessGameEvent(EnemyDealMeleeDamageEvent _event)
    {
        PlayerObject player = GameManager.player;
        // The body pact fires on the first damaging melee hit from each tracked enemy. Later hits
        // from that enemy are ignored until it dies or is removed.
        if (_event.dealsDamage && player.Effects.CheckEffect(typeof(BodyPactEffect)) && !enemyDealtDamage.Contains(_event.enemy) && !_event.enemy.Effects.CheckEffect(typeof(NoExperienceEffect)))
        {
            EventManager.AddEventAtEndOfQueue(new TriggerBodyPactEvent());
            enemyDealtDamage.Add(_event.enemy);
        }
    }
    public virtual void ProcessGameEvent(PlayerConvertItemEvent _event)
    {
        PlayerObject player = GameManager.player;
        if (player.Effects.CheckEffect(typeof(SpiritPactEffect)))
        {
            EventManager.AddEventAtEndOfQueue(new TriggerSpiritPactEvent());
        }
    }
    public virtual void ProcessGameEvent(BoonScholarPactEvent _event)
    {
        // Each pact boon follows the same pattern. It adds the pact effect, queues a
        // PactAcceptEvent, marks all of the god's boons used, and activates the altar.
        GameManager.player.Effects.AddEffect(typeof(ScholarPactEffect));
        EventManager.AddEvent(new PactAcceptEvent());
        _event.god.SetAllBoonsUsed();
        _event.god.ActivateAltar();
    }
    public virtual void ProcessGameEvent(BoonWarriorPactEvent _event)
    {
        GameManager.player.Effects.AddEffect(typeof(WarriorPactEffect));
        EventManager.AddEvent(new PactAcceptEvent());
        _event.god.SetAllBoonsUsed();
        _event.god.ActivateAltar();
    }
    public virtual void ProcessGameEvent(BoonAlchemistPactEvent _event)
    {
        GameManager.player.Effects.AddEffect(typeof(AlchemistPactEffect));

        EventManager.AddEvent(new PactAcceptEvent());
        _event.god.SetAllBoonsUsed();
        _event.god.ActivateAltar();
    }

    public virtual void ProcessGameEvent(BoonMindPactEvent _event)
    {
        GameManager.player.Effects.AddEffect(typeof(MindPactEffect));
        EventManager.AddEvent(new PactAcceptEvent());
        _event.god.SetAllBoonsUsed();
        _event.god.ActivateAltar();
    }

    public virtual void ProcessGameEvent(BoonBodyPactEvent _event)
    {
        GameManager.player.Effects.AddEffect(typeof(BodyPactEffect));
        EventManager.AddEvent(new PactAcceptEvent());
        _event.god.SetAllBoonsUsed();
        _event.god.ActivateAltar();
    }

    public virtual void ProcessGameEvent(BoonSpiritPactEvent _event)
    {
        GameManager.player.Effects.AddEffect(typeof(SpiritPactEffect));
        EventManager.AddEvent(new PactAcceptEvent());
        _event.god.SetAllBoonsUsed();
        _event.god.ActivateAltar();
    }

    public virtual void ProcessGameEvent(BoonConsensusEvent _event)
    {
        // Lowers maximum piety by 50 and gives 50 piety back. Unlike the pact boons, it marks only
        // this boon as used.
        GameManager.player.PietyMax -= 50;
        GameManager.player.Effects.AddEffect(typeof(LosePietyMaxBoonEffect));
        EventManager.AddEvent(new PlayerPietyEvent(GameManager.player, 50, true));

        EventManager.AddEvent(new PactAcceptEvent());
        _event.god.SetBoonUsed(_event);
        _event.god.ActivateAltar();
    }
}
