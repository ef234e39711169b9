/*
 * Carries two grid cells, the player's and a revealed one, plus the amount of health regained and
 * a delay for the regeneration animation; the constructor clears storeEvent.
 */
using UnityEngine;

/// <summary>
/// Health regeneration animation
/// </summary>
public class AnimHealthRegenEvent : GameEvent
{
    public GridPos playerPos;
    public GridPos revealPos;
    public int healthRegened;
    
    public float delay;

    public AnimHealthRegenEvent(GridPos _playerPos, GridPos _revealPos, int _healthRegened, float _delay)
    {
        delay = _delay;
        playerPos = _playerPos;
        revealPos = _revealPos;
        healthRegened = _healthRegened;
        storeEvent = false;
    }
}
