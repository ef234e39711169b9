/// <summary>
/// Replaces the health regen handler while the player is poisoned. Clearing the inherited
/// subscriptions stops reveal-based health regen, so only level-up and cure remain. When added, it
/// looks up the regular handler if none was passed, applies PoisonPlayerEffect and removes that
/// handler. A level-up raises a cure, which removes this handler and the effect and restores the
/// saved handler, provided one was found.
/// </summary>
public class PlayerPoisonedRegenHandler : PlayerHealthRegenHandler
{
  public GameEventHandler oldHealthHandler;

  public PlayerPoisonedRegenHandler(PlayerHealthRegenHandler _oldHealthHandler)
  {
    this.oldHealthHandler = (GameEventHandler) _oldHealthHandler;
    this.priority = 5;
    this.typeList.Clear();
    this.typeList.Add(typeof (LevelUpEvent));
    this.typeList.Add(typeof (PlayerPoisonCureEvent));
  }

  public override void PreAdditionHook()
  {
    if (this.oldHealthHandler == null)
      this.oldHealthHandler = EventManager.GetHandlerByType(typeof (PlayerHealthRegenHandler));
    PlayerObject.GetPlayer().Effects.AddEffect(typeof (PoisonPlayerEffect));
    if (this.oldHealthHandler != null)
      EventManager.RemoveHandler(this.oldHealthHandler);
    base.PreAdditionHook();
  }

  public virtual void ProcessGameEvent(LevelUpEvent _event)
  {
    EventManager.AddEvent((GameEvent) new PlayerPoisonCureEvent(_event.player));
  }

  public virtual void ProcessGameEvent(PlayerPoisonCureEvent _event)
  {
    if (this.oldHealthHandler == null)
      return;
    EventManager.RemoveHandler((GameEventHandler) this);
    _event.player.Effects.RemoveEffect(typeof (PoisonPlayerEffect));
    EventManager.AddHandler(this.oldHealthHandler);
  }
}
