/*
 * Pairs a StatBarDisplay with the mana values before and after a loss, giving both ends of the bar
 * change; no delay is carried.
 */
using UnityEngine;

/// <summary>
/// Mana bar loss animation
/// </summary>
public class AnimLoseManaBarEvent : GameEvent
{
    public StatBarDisplay bar;
    public int oldMana;
    public int newMana;

    public AnimLoseManaBarEvent(StatBarDisplay _bar, int _oldMana, int _newMana)
    {
        bar = _bar;
        oldMana = _oldMana;
        newMana = _newMana;
        storeEvent = false;
    }
}
