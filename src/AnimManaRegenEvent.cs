/*
 * Carries the player's grid cell, a revealed cell, the amount of mana regained and a delay for the
 * mana regeneration animation, with storeEvent cleared.
 */
using UnityEngine;

/// <summary>
/// Mana regeneration animation
/// </summary>
public class AnimManaRegenEvent : GameEvent
{
    public GridPos playerPos;
    public GridPos revealPos;
    public int manaRegened;

    public float delay;

    public AnimManaRegenEvent(GridPos _playerPos, GridPos _revealPos, int _manaRegened, float _delay)
    {
        delay = _delay;
        playerPos = _playerPos;
        revealPos = _revealPos;
        manaRegened = _manaRegened;
        storeEvent = false;
    }
}
