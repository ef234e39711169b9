/*
 * Carries a GridLevel, a grid cell and a delay for the trophy highlight animation.
 */
using UnityEngine;

public class AnimTrophyHighlightEvent : GameEvent
{
    public GridLevel level;
    public GridPos position;
    public float delay;

	public AnimTrophyHighlightEvent(GridLevel _level, GridPos _position, float _delay)
	{
        level = _level;
		delay = _delay;
        position = _position;
		storeEvent = false;
	}
}
