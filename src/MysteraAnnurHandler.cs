/*
 * Turns mana the player spends into piety for one god, takes piety away for enemies that die while
 * carrying magic damage, and carries out that god's six boons. Spent mana is added to one shared
 * counter, manaCounter. Each SpendManaSuccessEvent and each OnWorshipEvent pays out whole piety
 * points from that counter and keeps the remainder for later. The price of one piety point goes up
 * while a MysteraResistHandler is registered. The mana-burn penalty is guarded by a flag. The flag
 * is set by the first penalised burn and cleared by PlayerManaBurnCureEvent, so only one burn is
 * charged between cures.
 */
using UnityEngine;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Collections.Generic;
using System.Runtime;
using FMODUnity;
using Ionic.Zlib;

public class MysteraAnnurHandler : BaseGodHandler
{
    /// <summary>
    /// Adds to typeList each event type that has a ProcessGameEvent overload in this class: five
    /// game events, six boons and worship.
    /// </summary>
    public MysteraAnnurHandler(GodBase _god) : base(_god)
    {
        typeList.Add(typeof(SpendManaSuccessEvent));
        typeList.Add(typeof(EnemyDeathEvent));
        typeList.Add(typeof(PlayerTryManaBurnEvent));
        typeList.Add(typeof(PlayerManaBurnCureEvent));
        typeList.Add(typeof(PlayerConvertItemEvent));

        typeList.Add(typeof(BoonGlyphMagnetEvent));
        typeList.Add(typeof(BoonMagicEvent));
        typeList.Add(typeof(BoonRefreshmentEvent));
        typeList.Add(typeof(BoonFlamesEvent));
        typeList.Add(typeof(BoonWeakeningEvent));
        typeList.Add(typeof(BoonManaLeakEvent));

        typeList.Add(typeof(OnWorshipEvent));
    }

    /// <summary>
    /// Running total of spent mana that has not yet become piety. Both the live spend handler and
    /// the worship handler draw from it, so a remainder left by one is used by the other.
    /// </summary>
    private float manaCounter = 0;
    private int spellPietyMultiplier = 3;

    public virtual void ProcessGameEvent(SpendManaSuccessEvent _event)
    {
        // Mana is added to the counter before the threshold is picked, so leftover fractions from
        // earlier spells count toward this payout.
        manaCounter += _event.manaCost;
        int gainedPiety = 0;
        float piety = 2f;
        // Mana per piety point is 2, or 2.5 while a MysteraResistHandler is registered with the
        // EventManager.
        if(EventManager.GetHandlerByType(typeof(MysteraResistHandler)) != null)
        {
            piety = 2.5f;
        }
        // Takes whole thresholds out of the counter. For example, a counter of 1.5 plus a spell
        // costing 3 gives 4.5. At a threshold of 2 this pays 2 piety and keeps 0.5. At 2.5 it pays
        // 1 piety and keeps 2.
        while(manaCounter >= piety)
        {
            manaCounter -= piety;
            gainedPiety++;
        }
        // Spells too cheap to cross the threshold add no message, piety or codex entry.
        if(gainedPiety > 0)
        {
            this.god.AddPietyMessage(TextManager.getTextManager().GetText("GodHappy_MysteraAnnur_02"), gainedPiety);
            EventManager.AddEvent(new PlayerPietyEvent(GameManager.player, gainedPiety));
            EventManager.AddEvent(new CodexAddGodLikeEntryEvent("GodHappy_MysteraAnnur_02"));
        }
    }

    public virtual void ProcessGameEvent(EnemyDeathEvent _event)
    {
        // The player loses a flat 5 piety for each dying enemy that still has MagicDamageEffect,
        // whatever killed it.
        if(_event.enemy.Effects.CheckEffect(typeof(MagicDamageEffect)))
        {
            this.god.AddPietyMessage(TextManager.getTextManager().GetText("GodAngry_MysteraAnnur_02"), -5);
            EventManager.AddEvent(new PlayerPietyEvent(GameManager.player, -5));
            EventManager.AddEvent(new CodexAddGodLikeEntryEvent("GodAngry_MysteraAnnur_02"));
        }
    }

    bool manaburned = false;

    public virtual void ProcessGameEvent(PlayerTryManaBurnEvent _event)
    {
        // Either immunity effect skips the penalty and also leaves the flag as it was.
        if (!(_event.player.Effects.CheckEffect(typeof(ImmuneManaBurnEffect_player)) || _event.player.Effects.CheckEffect(typeof(ImmuneManaBurnEffect_once))))
        {
            if (!manaburned)
            {
                // The penalty is one more than the player's current mana. With 4 mana the player
                // loses 5 piety.
                this.god.AddPietyMessage(TextManager.getTextManager().GetText("GodAngry_MysteraAnnur_03"), -1 - GameManager.player.Mana);
                EventManager.AddEvent(new PlayerPietyEvent(_event.player, -1 - GameManager.player.Mana));
                EventManager.AddEvent(new CodexAddGodLikeEntryEvent("GodAngry_MysteraAnnur_03"));
            }
            // Set on every unimmune burn, so later burns cost nothing until a
            // PlayerManaBurnCureEvent clears it.
            manaburned = true;
        }
    }

    /// <summary>
    /// Clears the flag so that the next mana burn is charged again.
    /// </summary>
    public virtual void ProcessGameEvent(PlayerManaBurnCureEvent _event)
    {
        manaburned = false;
    }

    public virtual void ProcessGameEvent(PlayerConvertItemEvent _event)
    {
    }

    public virtual void ProcessGameEvent(BoonGlyphMagnetEvent _event)
    {
        // The boon is marked used before its effect is applied. Its piety cost is charged at the
        // end, after the effect.
        _event.god.SetBoonUsed(_event);
        GridLevel currentGrid = GameManager.gridManager.CurrentGrid;
        for (int i = 0; i < currentGrid.xBlocks; i++) //searching pickups by grid instead, because we want each pickup on the grid
        {
            for (int j = 0; j < currentGrid.yBlocks; j++)
            {
                // Cells are checked one at a time, and at most one glyph pickup is taken from each
                // cell.
                if (currentGrid.HasPickups(i, j))
                {
                    PickupInteraction pickupInteraction = null;
                    foreach (PickupBase pickup in currentGrid.GetPickupList(i, j))
                    {
                        // This is an exact type comparison. Subclasses of PickupInteraction are
                        // not matched, and only their item being a GlyphItem qualifies.
                        if (pickup.GetType() == typeof(PickupInteraction))
                        {
                            PickupInteraction p = (PickupInteraction)pickup;
                            if (p.item is GlyphItem)
                            {
                                pickupInteraction = p;
                                break;
                            }
                        }
                    }
                    if (pickupInteraction != null)
                    {
                        // The pickup is killed and taken off its cell before the item is spawned
                        // again, so the glyph is never on two cells at once.
                        pickupInteraction.Kill();
                        currentGrid.RemovePickup(i, j, pickupInteraction);


                        PlayerObject player = GameManager.player;
                        // The glyph item is spawned again on the player's cell. A MoveEvent is
                        // then queued onto that same cell, after the spawn.
                        EventManager.AddEvent(new ItemSpawnEvent(GameManager.gridManager.CurrentGrid,
                            new GridPos(player.GridPosX, player.GridPosY), pickupInteraction.item));
                        EventManager.AddEvent(new MoveEvent(player.GridPosX, player.GridPosY));
                    }
                }
            }
        }
        // The piety cost is charged even when no glyph was found on the grid.
        this.god.AddPietyMessage(TextManager.getTextManager().GetText("God_PietyLog_Boon"), -_event.pietyCost);
        EventManager.AddEvent(new PlayerPietyEvent(GameManager.player, -_event.pietyCost, true));
    }

    public virtual void ProcessGameEvent(BoonMagicEvent _event)
    {
        _event.god.SetBoonUsed(_event);
        // Adds one permanent point to the player's maximum mana.
        GameManager.player.ManaMax += 1;
        this.god.AddPietyMessage(TextManager.getTextManager().GetText("God_PietyLog_Boon"), -_event.pietyCost);
        EventManager.AddEvent(new PlayerPietyEvent(GameManager.player, -_event.pietyCost, true));
    }

    public virtual void ProcessGameEvent(BoonRefreshmentEvent _event)
    {
        _event.god.SetBoonUsed(_event);
        GameManager.player.Effects.AddEffect(typeof(RefreshmentEffect));
        this.god.AddPietyMessage(TextManager.getTextManager().GetText("God_PietyLog_Boon"), -_event.pietyCost);
        EventManager.AddEvent(new PlayerPietyEvent(GameManager.player, -_event.pietyCost, true));
    }
    public virtual void ProcessGameEvent(BoonFlamesEvent _event)
    {
        _event.god.SetBoonUsed(_event);
        // Fireball damage per level goes up only if a GlyphCastHandler is registered.
        GlyphCastHandler glyphHandler = EventManager.GetHandlerByType(typeof(GlyphCastHandler)) as GlyphCastHandler;
        if(glyphHandler != null)
        {
            glyphHandler.fireballDamagePerLevel++;
        }
        // The player's bonus damage percentage drops by 50 whether or not the fireball bonus was
        // applied.
        GameManager.player.BonusDamagePercentage -= 50;
        this.god.AddPietyMessage(TextManager.getTextManager().GetText("God_PietyLog_Boon"), -_event.pietyCost);
        EventManager.AddEvent(new PlayerPietyEvent(GameManager.player, -_event.pietyCost, true));
    }

    public virtual void ProcessGameEvent(BoonWeakeningEvent _event)
    {
        _event.god.SetBoonUsed(_event);
        GridLevel currentGrid = GameManager.gridManager.CurrentGrid;
        for (int i = 0; i < currentGrid.xBlocks; i++)
        {
            for (int j = 0; j < currentGrid.yBlocks; j++)
            {
                EnemyBase enemy = GameManager.gridManager.CurrentGrid.GetEnemy(i, j);
                if (enemy != null)
                {
                    // Enemies without MagicResistEffect are left alone. Enemies whose resistance
                    // is already at 100 percent or more are skipped.
                    if (enemy.Effects.CheckEffect(typeof(MagicResistEffect)))
                    {
                        if(((MagicResistEffect)enemy.Effects.GetEffectInstance(typeof(MagicResistEffect))).resistancePercentage < 100)
                            enemy.Effects.RemoveEffectInstance(typeof(MagicResistEffect), new MagicResistEffect(enemy.Effects, 10, 100));
                    }
                }
            }
        }
        // The player's own magic resistance goes through the same call, capped at MaxResistance,
        // with no threshold check.
        GameManager.player.Effects.RemoveEffectInstance(typeof(MagicResistEffect), new MagicResistEffect(GameManager.player.Effects, 10, GameManager.player.MaxResistance));
        this.god.AddPietyMessage(TextManager.getTextManager().GetText("God_PietyLog_Boon"), -_event.pietyCost);
        EventManager.AddEvent(new PlayerPietyEvent(GameManager.player, -_event.pietyCost, true));
    }
    public virtual void ProcessGameEvent(BoonManaLeakEvent _event)
    {
        _event.god.SetBoonUsed(_event);
        GameManager.player.Effects.AddEffect(typeof(MysticBalanceEffect));
        this.god.AddPietyMessage(TextManager.getTextManager().GetText("God_PietyLog_Boon"), -_event.pietyCost);
        EventManager.AddEvent(new PlayerPietyEvent(GameManager.player, -_event.pietyCost, true));
    }

    /// <summary>
    /// This hides the base class worship handler and does not override it.
    /// </summary>
    public new virtual void ProcessGameEvent(OnWorshipEvent _event)
    {
        int gainedPiety = 0;
        // Replays the SpendManaSuccessEvents that the EventManager reports as processed, through
        // the same shared counter.
        List<GameEvent> worshipingEvents = EventManager.GetProcessessedEventsByType(typeof(SpendManaSuccessEvent));
        foreach (SpendManaSuccessEvent _event2 in worshipingEvents)
        {
            manaCounter += _event2.manaCost;
            int gainedPiety2 = 0;
            // Always uses 2 mana per point here, even while a MysteraResistHandler is registered.
            float piety = 2f;
            while (manaCounter >= piety)
            {
                manaCounter -= piety;
                gainedPiety2++;
            }
            gainedPiety += gainedPiety2;
        }
        // The division is integer division, done before Floor. For example, 7 gained points become
        // 3, and a single point becomes 0, so no message is shown.
        gainedPiety = (int)Mathf.Floor(gainedPiety / 2); //loss of quantity for increase of quality. Less piety drops for big damaging spells
        if (gainedPiety > 0)
        {
            this.god.AddPietyMessage(TextManager.getTextManager().GetText("GodOnWorship_MysteraAnnur"), gainedPiety);
            EventManager.AddEvent(new PlayerPietyEvent(GameManager.player, gainedPiety));
        }
    }
}
