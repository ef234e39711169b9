/*
 * On each health or mana potion quaff, adds a share of the player's maximum health or mana, taking
 * the item's CalcTotal as a percentage. It also refreshes the item's explanation on weaken,
 * corrosion, poisoned and poison-cure events.
 */
using UnityEngine;
using System;

public class NagaCauldronHandler : GameEventHandler
{
    private float bonus;

    private NagaCauldronItem item;

    public NagaCauldronHandler( NagaCauldronItem _item) : base( 999 )
    {
        typeList.Add(typeof(QuaffHealthPotionEvent));
        typeList.Add(typeof(QuaffManaPotionEvent));
        typeList.Add(typeof(PlayerWeakenEvent));
        typeList.Add(typeof(PlayerCorrosionEvent));
        typeList.Add(typeof(PlayerPoisonedEvent));
        typeList.Add(typeof(PlayerPoisonCureEvent));

        bonus = 0;

        item = _item;
        item.UpdateExplanation();
      
    }

    public void ProcessGameEvent(QuaffHealthPotionEvent _event)
    {
        // Recomputed on every quaff so the current total applies. For example, a total of 20 with
        // HealthMax 55 gives floor(55 * 0.2) = 11 extra health.
        bonus = item.CalcTotal() / 100f;
        int healthAdded = (int)Math.Floor(_event.player.HealthMax * bonus);
        _event.player.AddHealth(healthAdded, false);
    }

    public void ProcessGameEvent(QuaffManaPotionEvent _event)
    {
        bonus = item.CalcTotal() / 100f;
        // Mana uses the same share of ManaMax, rounded down.
        int manaAdded = (int) Math.Floor(_event.player.ManaMax * bonus);
        _event.player.AddMana(manaAdded);
    }

    public void ProcessGameEvent(PlayerWeakenEvent _event)
    {
        item.UpdateExplanation();
    }

    public void ProcessGameEvent(PlayerCorrosionEvent _event)
    {
        item.UpdateExplanation();
    }

    public void ProcessGameEvent(PlayerPoisonedEvent _event)
    {
        item.UpdateExplanation();
    }

    public void ProcessGameEvent(PlayerPoisonCureEvent _event)
    {
        item.UpdateExplanation();
    }

    public void ProcessGameEvent(QuaffAnyPotionEvent _event)
    {
        item.UpdateExplanation();
    }
}
