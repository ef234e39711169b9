/*
 * Subscribes a quest's handler to SetStateEvent, but its handler takes no action.
 */
using UnityEngine;

public class QuestTriggerQuestHandler : QuestHandlerBase {
	public QuestTriggerQuestHandler(QuestBase _parentQuest) : base(_parentQuest) {
		typeList.Add(typeof(SetStateEvent));
	}
	
	public virtual void ProcessGameEvent(SetStateEvent _event) {

	}
}
