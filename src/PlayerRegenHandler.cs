/// <summary>
/// Applies queued health and mana changes to the player. Health goes through AddHealth with the
/// event's overheal flag, while mana is clamped into 0..ManaMax, so +5 at 8 of 10 adds 2 and −12 at
/// 8 gives 0. A full regen queues the missing health and a mana gain of ManaMax, which that clamp
/// trims to the gap.
/// </summary>
public class PlayerRegenHandler : GameEventHandler
{
  public PlayerRegenHandler()
    : base(2)
  {
    this.typeList.Add(typeof (PlayerHealthEvent));
    this.typeList.Add(typeof (PlayerManaEvent));
    this.typeList.Add(typeof (PlayerFullRegenEvent));
  }

  public virtual void ProcessGameEvent(PlayerHealthEvent _event)
  {
    _event.player.AddHealth(_event.healthChange, _event.overheal);
  }

  public virtual void ProcessGameEvent(PlayerManaEvent _event)
  {
    int num = _event.manaChange;
    if (_event.player.Mana + num > _event.player.ManaMax)
      num = _event.player.ManaMax - _event.player.Mana;
    if (_event.player.Mana + num < 0)
      _event.player.Mana = 0;
    else
      _event.player.Mana += num;
  }

  public virtual void ProcessGameEvent(PlayerFullRegenEvent _event)
  {
    if (_event.player.HealthMax > _event.player.Health)
      EventManager.AddEvent((GameEvent) new PlayerHealthEvent(_event.player, _event.player.HealthMax - _event.player.Health, _event.keepOverHeal));
    EventManager.AddEvent((GameEvent) new PlayerManaEvent(_event.player, _event.player.ManaMax));
  }
}
