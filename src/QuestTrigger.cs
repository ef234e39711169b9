/*
 * A quest marker that, unlike QuestInteraction, stores the quest event type directly as
 * pickupEventType rather than a panel event type.
 */
using UnityEngine;
using System;

public class QuestTrigger : PickupBase
{
	public Type questEventType;
	public bool firstTime = true;

	/// <summary>
	/// spriteNumber stays 0, so the base loads the sprite from _spritePath.
	/// </summary>
	public QuestTrigger(Type _questEventType, string _spritePath)
	{
		Debug.Log("--Creating quest trigger");
		spriteName = _spritePath;
		pickupEventType = _questEventType;
		depthPriority = 30;
		Setup();
	}

	public QuestTrigger(Type _questEventType, int _spriteNum)
	{
		Debug.Log("--Creating quest trigger");
		spriteNumber = _spriteNum;
		pickupEventType = _questEventType;
		depthPriority = 30;
		Setup();
	}
	

	public override string ToString()
	{
		return "Quest trigger started";
	}
}
