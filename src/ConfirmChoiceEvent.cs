/*
 * Carries a prompt message plus an event type and its argument array, stored unchanged for whoever
 * builds the confirmation box.
 */
using UnityEngine;
using System;

public class ConfirmChoiceEvent : GameEvent
{

	public string message;
	public Type eventType;
	public object[] eventArgs;

	public ConfirmChoiceEvent(string _message, Type _eventType, object[] _eventArgs): base()
	{
		message = _message;
		eventType = _eventType;
		eventArgs = _eventArgs;
	}

	public override string ToString()
	{
		return base.ToString() + " Make a confirmation box for event: " + eventType.Name;
	}
}
