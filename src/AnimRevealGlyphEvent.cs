/*
 * Carries a grid cell and a delay for the glyph reveal animation.
 */
using UnityEngine;

public class AnimRevealGlyphEvent : GameEvent
{
    public GridPos position;
    public float delay;
	
	public AnimRevealGlyphEvent(GridPos _position, float _delay)
	{
		delay = _delay;
        position = _position;
		storeEvent = false;
	}
}
