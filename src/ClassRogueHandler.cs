/*
 * Registers no events, so this class handler changes nothing in play.
 */
using UnityEngine;
using Archetypes;

public class ClassRogueHandler : GameEventHandler
{
	public ClassRogueHandler() : base(15)
	{
	}

	#region Game Events
	#endregion

}
