/*
 * Carries a grid cell as two separate ints rather than a GridPos, plus a delay, for the level up
 * animation.
 */
using UnityEngine;

/// <summary>
/// Level up animation
/// </summary>
public class AnimLevelUpEvent : GameEvent
{
    public float delay;
    public int gridPosX;
    public int gridPosY;

    public AnimLevelUpEvent(int _gridPosX, int _gridPosY, float _delay)
    {
        gridPosX = _gridPosX;
        gridPosY = _gridPosY;
        delay = _delay;
        storeEvent = false;
    }
}
