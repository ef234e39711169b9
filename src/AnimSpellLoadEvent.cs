/*
 * Wraps an AnimBase reference as the payload of a spell load event.
 */
using UnityEngine;

public class AnimSpellLoadEvent : GameEvent
{
	public AnimBase anim;

	public AnimSpellLoadEvent(AnimBase _anim)
	{
		anim = _anim;
		storeEvent = false;
	}
}
