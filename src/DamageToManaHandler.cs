/*
 * Turns the next melee hit the player takes into the same amount of mana, once. Adding the handler
 * marks the player with DamageToManaEffect. The first EnemyDealMeleeDamageEvent that deals damage
 * queues a PlayerManaEvent for that damage, then clears the effect and unregisters the handler.
 */
using System;
using UnityEngine;

[Serializable]
public class DamageToManaHandler : GameEventHandler
{
    public int bonus;
    public DamageToManaHandler()
    {
        priority = 5;
        typeList.Add(typeof(EnemyDealMeleeDamageEvent));
    }
    public override void PreAdditionHook()
    {
        // If a handler of this type is already registered, the new one is removed and no second
        // effect is added.
        GameEventHandler temp = EventManager.GetHandlerByType(typeof(DamageToManaHandler));
        if (temp != null)
        {
            EventManager.RemoveHandler(this);
        }
        else
        {
            PlayerObject.GetPlayer().Effects.AddEffect(typeof(DamageToManaEffect));
        }

        base.PreAdditionHook();
    }
    public void ProcessGameEvent(EnemyDealMeleeDamageEvent _event)
    {
        if (_event.dealsDamage)
        {
            EventManager.AddEvent(new PlayerManaEvent(_event.player, _event.damage));
            _event.player.Effects.RemoveEffect(typeof(DamageToManaEffect));
            EventManager.RemoveHandler(this);
        }
    }

    protected void RemoveHandler()
    {
        EventManager.RemoveHandler(this);
        PlayerObject.GetPlayer().Effects.RemoveEffect(typeof(ManaStrengthEffect));
        PlayerObject.GetPlayer().BaseDamage -= bonus;
    }
}
