using System;
using UnityEngine;

/// <summary>
/// Handles drinking of a Mana item.
/// </summary>
public class ManaPotionHandler : GameEventHandler
{
    /// <summary>
    /// Constructor.
    /// </summary>
    public ManaPotionHandler() : base(5)
    {
        // Registered for both real and simulated events, so previews show the same gain.
        simulatedTypeList.Add(typeof(QuaffManaPotionEvent));

        typeList.Add(typeof(QuaffManaPotionEvent));
    }

    /// <summary>
    /// This function will be called just before it is added to the list of event handlers.
    /// </summary>
    public override void PreAdditionHook()
    {
        // Keeps a single ManaPotionHandler; a duplicate removes itself before it is added.
        if (EventManager.GetHandlerByType(typeof(ManaPotionHandler)) != null)
        {
            EventManager.RemoveHandler(this);
        }

        base.PreAdditionHook();
    }

    /// <summary>
    /// This function handles quaffing a mana potion.
    /// </summary>
    /// <param name="_event">a QuaffManaPotionEvent.</param>
    public virtual void ProcessGameEvent(QuaffManaPotionEvent _event)
    {
        // 40% of max mana, rounded down; ManaMax 12 gives 4.
        int mana = (int)Math.Floor(_event.player.ManaMax * 0.4f);
        _event.player.AddMana(mana);
    }

    /// <summary>
    /// This function will simulate quaffing a mana potion.
    /// </summary>
    /// <param name="_event">a QuaffManaPotionEvent.</param>
    public virtual void ProcessSimulatedGameEvent(QuaffManaPotionEvent _event)
    {
        int mana = (int)Math.Floor(_event.player.ManaMax * 0.4f);

        _event.finalPlayerMana += mana;

        // The preview is capped at ManaMax, matching a full mana bar.
        if (_event.finalPlayerMana > _event.player.ManaMax)
        {
            _event.finalPlayerMana = _event.player.ManaMax;
        }
    }
}
