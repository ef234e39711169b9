/*
 * Carries two world-space Vector3 endpoints, not grid cells, for the conversion trail; it has no
 * delay field.
 */
using UnityEngine;

/// <summary>
/// Conversion trail animation
/// </summary>
public class AnimConversionTrailEvent : GameEvent
{
	public Vector3 positionFrom;
	public Vector3 positionTo;

	public AnimConversionTrailEvent(Vector3 _positionFrom, Vector3 _positionTo)
	{
		positionFrom = _positionFrom;
		positionTo = _positionTo;
		storeEvent = false;
	}
}
