/*
 * Completes a quest made of sub-quests by counting how many required quests are still missing from
 * the quest manager's completed list. Any quest completion or state change queues a refresh at the
 * end of the event queue. A successful refresh marks the quest complete and queues a
 * ProcessQuestsEvent.
 */
using System;
using System.Linq;
using UnityEngine;

public class MultiQuestHandler : QuestHandlerBase
{
	public MultiQuestHandler(MultiQuestBase _parentQuest) : base(_parentQuest)
	{
		typeList.Add(typeof(SetStateEvent));
		typeList.Add(typeof(QuestCompleteEvent));
		typeList.Add(typeof(MultiQuestRefreshEvent));
	}
	
	public virtual void ProcessGameEvent(MultiQuestRefreshEvent _event)
	{
		int subQuestCount = 0;
		foreach(Type t in ((MultiQuestBase)parentQuest).requiredQuests)
		{
			if (!KingdomManager.questManager.CompleteQuests.Contains(t))
			{
				subQuestCount++;
			}
		}
		
		bool success = true;
		int numberNeeded = ((MultiQuestBase)parentQuest).numberNeeded;
		// A numberNeeded of -1 means every required quest must be done.
		if(subQuestCount > 0 && numberNeeded == -1)
		{
			success = false;
		}
		
		// Otherwise the missing count may be at most Count minus numberNeeded: with four required
		// and three needed, one missing passes and two fail.
		if (subQuestCount > ((MultiQuestBase)parentQuest).requiredQuests.Count - numberNeeded &&
			((MultiQuestBase)parentQuest).numberNeeded > -1)
		{
			success = false;
		}
		
		if (success)
		{
			parentQuest.Complete = true;
			EventManager.AddEvent(new ProcessQuestsEvent());
		}
	}
	
	public virtual void ProcessGameEvent(QuestCompleteEvent _event)
	{
		EventManager.AddEventAtEndOfQueue(new MultiQuestRefreshEvent());
	}
	
	public virtual void ProcessGameEvent(SetStateEvent _event)
	{
		EventManager.AddEventAtEndOfQueue(new MultiQuestRefreshEvent());
	}
}
