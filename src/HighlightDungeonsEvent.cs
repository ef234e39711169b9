/*
 * Event carrying a QuestBase, with storeEvent set to false.
 */
using UnityEngine;

public class HighlightDungeonsEvent : GameEvent 
{
	public QuestBase quest;
	
	public HighlightDungeonsEvent(QuestBase _quest)
	{
        quest = _quest;
		
		storeEvent = false;
	}
}
