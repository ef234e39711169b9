/*
 * Grants a dodge bonus that stacks across potions until the player next dodges. Each potion adds a
 * DodgeEffect instance for its own bonus. If a handler is already registered, the new one removes
 * itself and adds its bonus to the existing handler's stack, so one handler tracks the total.
 * Every addition also queues a PlayerDodgeRollEvent.
 */
using System;
using UnityEngine;

[Serializable]
public class DodgePotionHandler : GameEventHandler
{
    private int bonus;
    private int stack;
    public DodgePotionHandler(int _bonus)
    {
        priority = 2;
        typeList.Add(typeof(EnemyAttemptMeleeDamageEvent));
        typeList.Add(typeof(PlayerDodgeEvent));
        bonus = _bonus;

    }
    public override void PreAdditionHook()
    {
        DodgePotionHandler temp = (DodgePotionHandler)EventManager.GetHandlerByType(typeof(DodgePotionHandler));
        if (temp != null)
        {
            EventManager.RemoveHandler(this);

            PlayerObject.GetPlayer().Effects.AddEffectInstance(typeof(DodgeEffect), new DodgeEffect(GameManager.player.Effects, bonus));
            // Example: potions of 10 then 5 leave the first handler with a stack of 15, which its
            // PlayerDodgeEvent uses when removing the effect.
            temp.stack += bonus;

        }
        else
        {
            PlayerObject.GetPlayer().Effects.AddEffectInstance(typeof(DodgeEffect), new DodgeEffect(GameManager.player.Effects, bonus));
            stack = bonus;
        }

        EventManager.AddEvent(new PlayerDodgeRollEvent(GameManager.player));

        base.PreAdditionHook();
    }
    public virtual void ProcessGameEvent(EnemyAttemptMeleeDamageEvent _event) 
    {

    }
    public virtual void ProcessGameEvent(PlayerDodgeEvent _event)
    {
        _event.player.Effects.RemoveEffectInstance(typeof(DodgeEffect), new DodgeEffect(_event.player.Effects, stack));
        EventManager.RemoveHandler(this);
    }
}
