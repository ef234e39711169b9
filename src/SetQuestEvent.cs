/*
 * Event carrying a QuestBase and a name string, with storeEvent set to false.
 */
using UnityEngine;

public class SetQuestEvent : GameEvent 
{
	public QuestBase quest;
	public string questName;
	
	public SetQuestEvent(QuestBase _quest, string _questName)
	{
		quest = _quest;
		questName = _questName;
		
		storeEvent = false;
	}
}
