/*
 * Pairs a StatBarDisplay with the health values before and after a loss, giving a listener both
 * ends of the bar change; no delay is carried.
 */
using UnityEngine;

/// <summary>
/// Health bar loss animation
/// </summary>
public class AnimLoseHealthBarEvent : GameEvent
{
    public StatBarDisplay bar;
    public int oldHealth;
    public int newHealth;

    public AnimLoseHealthBarEvent(StatBarDisplay _bar, int _oldHealth, int _newHealth)
    {
        bar = _bar;
        oldHealth = _oldHealth;
        newHealth = _newHealth;
        storeEvent = false;
    }
}
