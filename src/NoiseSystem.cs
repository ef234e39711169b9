/*
 * Enemy poison and mana burn strikes become "try" events, which become the actual poisoned or
 * burned events only when the player lacks the matching immunity effects. A one-time immunity is
 * removed whenever a live try event finds it, and the simulated handlers repeat the live checks
 * with AddSimulatedEvent but remove nothing. The mana-protect handler grants one mana-burn
 * immunity and drops itself on the next burn strike. The stone skin handler adds its effect on
 * each wall blast cast.
 */
using UnityEngine;

public class PlayerManaProtectHandler : GameEventHandler {
    public PlayerManaProtectHandler() {
        typeList.Add(typeof(EnemyManaBurnStrikeEvent));
    }

    /// <summary>
    /// A handler of this type that is already found makes this instance remove itself without
    /// granting immunity, so adding protect again never gives more than one immunity.
    /// </summary>
    public override void PreAdditionHook() {
        // if an instance of mana protect exists, remove this one
        GameEventHandler _handler = EventManager.GetHandlerByType(typeof(PlayerManaProtectHandler));
        if (_handler != null) {
            EventManager.RemoveHandler(this);
        }
        // otherwise, this is the one; make player immune and allow for removing immunity
        else {
            PlayerObject.GetPlayer().Effects.AddEffect(typeof(ImmuneManaBurnEffect_once));
        }
        base.PreAdditionHook();
    }

    /// <summary>
    /// Both the handler and the immunity are removed on the first burn strike.
    /// </summary>
    public virtual void ProcessGameEvent(EnemyManaBurnStrikeEvent _event) {
        // consume one immunity
        EventManager.RemoveHandler(this);
        _event.player.Effects.RemoveEffect(typeof(ImmuneManaBurnEffect_once));
    }

}


/* Player poison and incidental effects */
// include in effect holder
// keep player entry as stock effect
public class PlayerPoisonedHandler : GameEventHandler {
    public PlayerPoisonedHandler() {
        typeList.Add(typeof(EnemyPoisonStrikeEvent));
        typeList.Add(typeof(PlayerTryPoisonEvent));
        // Registering for simulated events lets previews of a strike show whether the poison would
        // land.
        simulatedTypeList.Add(typeof(EnemyPoisonStrikeEvent));
        simulatedTypeList.Add(typeof(PlayerTryPoisonEvent));
    }

    public virtual void ProcessGameEvent(EnemyPoisonStrikeEvent _event) {
        EventManager.AddEvent(new PlayerTryPoisonEvent(_event.player, _event.enemy));
    }

    public virtual void ProcessGameEvent(PlayerTryPoisonEvent _event) {
        // Poison is skipped under permanent or one-time immunity, and also when the player is
        // already poisoned, so it never stacks.
        if (!_event.player.Effects.CheckEffect(typeof(ImmunePoisonEffect_player)) &&
            !_event.player.Effects.CheckEffect(typeof(ImmunePoisonEffect_once)) &&
            !_event.player.Effects.CheckEffect(typeof(PoisonPlayerEffect))) {
            EventManager.AddEvent(new PlayerPoisonedEvent(_event.player, _event.enemy));
        }
        // The one-time immunity is removed whenever it is present at a live try, which is exactly
        // the case where it blocked the poison.
        if (_event.player.Effects.CheckEffect(typeof(ImmunePoisonEffect_once))) {
            _event.player.Effects.RemoveEffect(typeof(ImmunePoisonEffect_once));
        }
    }

    public virtual void ProcessSimulatedGameEvent(EnemyPoisonStrikeEvent _event) {
        EventManager.AddSimulatedEvent(new PlayerTryPoisonEvent(_event.player, _event.enemy));
    }

    /// <summary>
    /// The same checks as the live path apply here, but the one-time immunity is not removed, so a
    /// preview leaves the player's effects unchanged.
    /// </summary>
    public virtual void ProcessSimulatedGameEvent(PlayerTryPoisonEvent _event) {
        if (!_event.player.Effects.CheckEffect(typeof(ImmunePoisonEffect_player)) &&
            !_event.player.Effects.CheckEffect(typeof(ImmunePoisonEffect_once)) &&
            !_event.player.Effects.CheckEffect(typeof(PoisonPlayerEffect))) {
            EventManager.AddSimulatedEvent(new PlayerPoisonedEvent(_event.player, _event.enemy));
        }
    }
}

// include in effect holder
public class PlayerManaBurnedHandler : GameEventHandler {
    public PlayerManaBurnedHandler() {
        typeList.Add(typeof(EnemyManaBurnStrikeEvent));
        typeList.Add(typeof(PlayerTryManaBurnEvent));
        simulatedTypeList.Add(typeof(EnemyManaBurnStrikeEvent));
        simulatedTypeList.Add(typeof(PlayerTryManaBurnEvent));
    }

    public virtual void ProcessGameEvent(EnemyManaBurnStrikeEvent _event) {
        EventManager.AddEvent(new PlayerTryManaBurnEvent(_event.player, _event.enemy));
    }

    public virtual void ProcessGameEvent(PlayerTryManaBurnEvent _event) {
        // Unlike the poison check, an existing ManaBurnEffect does not stop a new burn event here.
        if (!_event.player.Effects.CheckEffect(typeof(ImmuneManaBurnEffect_player)) &&
            !_event.player.Effects.CheckEffect(typeof(ImmuneManaBurnEffect_once))) {
            EventManager.AddEvent(new PlayerManaBurnedEvent(_event.player, _event.enemy));
        }
        if (_event.player.Effects.CheckEffect(typeof(ImmuneManaBurnEffect_once))) {
            _event.player.Effects.RemoveEffect(typeof(ImmuneManaBurnEffect_once));
        }
    }

    public virtual void ProcessSimulatedGameEvent(EnemyManaBurnStrikeEvent _event) {
        EventManager.AddSimulatedEvent(new PlayerTryManaBurnEvent(_event.player, _event.enemy));
    }

    /// <summary>
    /// The simulated check also skips the burn when ManaBurnEffect is already active.
    /// </summary>
    public virtual void ProcessSimulatedGameEvent(PlayerTryManaBurnEvent _event) {
        if (!_event.player.Effects.CheckEffect(typeof(ImmuneManaBurnEffect_player)) &&
            !_event.player.Effects.CheckEffect(typeof(ImmuneManaBurnEffect_once)) &&
            !_event.player.Effects.CheckEffect(typeof(ManaBurnEffect))) {
            EventManager.AddSimulatedEvent(new PlayerManaBurnedEvent(_event.player, _event.enemy));
        }
    }
}

public class PlayerStoneSkinHandler : GameEventHandler {
    public PlayerStoneSkinHandler() {
        priority = 5;
        // Clearing the list first means the handler reacts only to the event type added below,
        // whatever the base constructor registered.
        typeList.Clear();
        typeList.Add(typeof(WallBlastGlyphCastEvent));
    }

    public virtual void ProcessGameEvent(WallBlastGlyphCastEvent _event) {
        // Each wall blast cast adds StoneSkinEffect again.
        _event.player.Effects.AddEffect(typeof(StoneSkinEffect));
    }

}
