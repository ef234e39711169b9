/// <summary>
/// Stands in for the normal mana regen handler while mana is burned. The constructor zeroes mana
/// and clears the subscriptions added by the base constructor, so reveals no longer restore mana,
/// while wizard regen still runs through the inherited method. When the handler is added, it finds
/// the regular handler if none was passed, adds ManaBurnEffect and removes that handler. A level-up
/// raises a cure, which removes this handler and the effect and reinstalls the saved one; another
/// burn just zeroes mana again.
/// </summary>
public class PlayerManaBurnedRegenHandler : PlayerManaRegenHandler
{
  protected GameEventHandler oldManaHandler;

  public PlayerManaBurnedRegenHandler(PlayerManaRegenHandler _oldManaHandler)
  {
    this.oldManaHandler = (GameEventHandler) _oldManaHandler;
    GameManager.player.Mana = 0;
    this.priority = 5;
    this.typeList.Clear();
    this.typeList.Add(typeof (LevelUpEvent));
    this.typeList.Add(typeof (PlayerManaBurnCureEvent));
    this.typeList.Add(typeof (PlayerManaBurnedEvent));
    this.typeList.Add(typeof (PlayerWizardRegenEvent));
  }

  public override void PreAdditionHook()
  {
    if (this.oldManaHandler == null)
      this.oldManaHandler = EventManager.GetHandlerByType(typeof (PlayerManaRegenHandler));
    PlayerObject.GetPlayer().Effects.AddEffect(typeof (ManaBurnEffect));
    if (this.oldManaHandler != null)
      EventManager.RemoveHandler(this.oldManaHandler);
    base.PreAdditionHook();
  }

  public virtual void ProcessGameEvent(LevelUpEvent _event)
  {
    EventManager.AddEvent((GameEvent) new PlayerManaBurnCureEvent(_event.player));
  }

  public virtual void ProcessGameEvent(PlayerManaBurnedEvent _event)
  {
    GameManager.player.Mana = 0;
  }

  public virtual void ProcessGameEvent(PlayerManaBurnCureEvent _event)
  {
    if (this.oldManaHandler == null)
      return;
    EventManager.RemoveHandler((GameEventHandler) this);
    PlayerObject.GetPlayer().Effects.RemoveEffect(typeof (ManaBurnEffect));
    EventManager.AddHandler(this.oldManaHandler);
  }
}
