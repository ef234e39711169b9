/*
 * Event carrying the QuestInteraction it was raised for.
 */
using UnityEngine;

public class QuestInteractionRemoveEvent : GameEvent 
{
	public QuestInteraction quest;
	
	public QuestInteractionRemoveEvent(QuestInteraction _quest)
	{		
		quest = _quest;
	}
}
