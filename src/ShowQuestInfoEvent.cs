/*
 * Event carrying a QuestBase with selected and shiftLeft flags, with storeEvent set to false.
 */
using UnityEngine;

public class ShowQuestInfoEvent : GameEvent 
{
	public QuestBase quest;
	public bool selected;
	public bool shiftLeft;
	
	public ShowQuestInfoEvent(QuestBase _quest, bool _selected, bool _shiftLeft)
	{
        quest = _quest;
		selected = _selected;
		shiftLeft = _shiftLeft;
		
		storeEvent = false;
	}
}
