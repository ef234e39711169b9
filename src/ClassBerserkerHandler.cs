/*
 * Passes 15 to GameEventHandler and registers no event types.
 */
using UnityEngine;

public class ClassBerserkerHandler : GameEventHandler
{

	public ClassBerserkerHandler() : base(15)
	{
	}
}
