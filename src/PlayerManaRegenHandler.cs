/*
 * Restores mana on reveals, installs the burned handler when mana is burned, and grants a fraction
 * of maximum mana on wizard regen events. Every gain goes out as a PlayerManaEvent, which
 * PlayerRegenHandler clamps to the mana range.
 */
using System;
using UnityEngine;

public class PlayerManaRegenHandler : GameEventHandler
{
  public PlayerManaRegenHandler()
  {
    this.typeList.Add(typeof (RevealEvent));
    this.typeList.Add(typeof (PlayerManaBurnedEvent));
    this.typeList.Add(typeof (PlayerWizardRegenEvent));
  }

  public virtual void ProcessGameEvent(RevealEvent _event)
  {
    PlayerObject player = PlayerObject.GetPlayer();
    if (player.Mana >= player.ManaMax || !_event.regenPlayer)
      return;
    // Exhaustion blocks mana regen until health is full; at full health the effect is lifted and
    // this same reveal still restores mana.
    if (player.Effects.CheckEffect(typeof (ExhaustEffect)))
    {
      if (player.Health >= player.HealthMax)
        player.Effects.RemoveEffect(typeof (ExhaustEffect));
      else
        return;
    }
    EventManager.AddEvent((GameEvent) new PlayerManaEvent(player, player.ManaRegen));
    EventManager.AddEvent((GameEvent) new AnimManaRegenEvent(new GridPos(player.GridPosX, player.GridPosY), new GridPos(_event.xGridPos, _event.yGridPos), player.ManaRegen, 0.1f));
  }

  public virtual void ProcessGameEvent(PlayerManaBurnedEvent _event)
  {
    EventManager.AddEvent((GameEvent) new AnimManaBurnEvent(new GridPos(_event.player.GridPosX, _event.player.GridPosY), 0.01f));
    // Passes itself so the burned handler can reinstate it after a cure.
    EventManager.AddHandler(new PlayerManaBurnedRegenHandler((PlayerManaRegenHandler) this));
  }

  public virtual void ProcessGameEvent(PlayerWizardRegenEvent _event)
  {
    // A quarter of ManaMax, floored, or half when GodMysteraAnnur is the current god: ManaMax 10
    // gives 2, or 5.
    int manaChange = (int) Math.Floor((double) ((float) _event.player.ManaMax * 0.25));
    GodHandler handlerByType = (GodHandler) EventManager.GetHandlerByType(typeof (GodHandler));
    if (handlerByType != null && handlerByType.currentGod.GetType() == typeof (GodMysteraAnnur))
      manaChange = (int) Math.Floor((double) ((float) _event.player.ManaMax * 0.5));
    EventManager.AddEvent((GameEvent) new PlayerManaEvent(_event.player, manaChange));
  }
}
