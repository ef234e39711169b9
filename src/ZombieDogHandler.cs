/// <summary>
/// Adds PepperSprayEffect to the player on creation. The first melee hit gives that enemy an
/// UndeadEffect, removes the spray effect and unregisters the handler, so it fires once.
/// </summary>
public class ZombieDogHandler : GameEventHandler
{
    ZombieDogItem item;

    public ZombieDogHandler(ZombieDogItem _item) : base(5)
    {
        typeList.Add(typeof(PlayerDealMeleeDamageEvent));
        GameManager.player.Effects.AddEffect(typeof(PepperSprayEffect));
        item = _item;
    }

    public virtual void ProcessGameEvent(PlayerDealMeleeDamageEvent _event)
    {
        _event.enemy.Effects.AddEffect(typeof(UndeadEffect));
        GameManager.player.Effects.RemoveEffect(typeof(PepperSprayEffect));
        EventManager.RemoveHandler(this);
    }
}
