/*
 * When the kingdom enters the Selling state, checks the loot in InfoCarrier's LootData and
 * completes an incomplete quest if any item is of parentQuest.Item's type or a subclass of it. A
 * quest with no Item completes at once.
 */
using System.Collections.Generic;
using UnityEngine;

public class ItemQuestHandler : QuestHandlerBase
{
	public ItemQuestHandler(QuestBase _parentQuest) : base(_parentQuest)
	{
		typeList.Add(typeof(SetStateEvent));
	}
	
	public virtual void ProcessGameEvent(SetStateEvent _event)
	{
		// Every state other than Selling is ignored.
		if (_event.newState != KingdomState.Selling)
		{
			return;
		}
		
		List<InventoryItem> quests = new List<InventoryItem>();
		// A null loot list leaves the list empty, so an incomplete quest with an Item stays
		// incomplete.
		if(InfoCarrier.GetInfoCarrier().LootData.loot != null)
		{
			quests.AddRange(InfoCarrier.GetInfoCarrier().LootData.loot);
		}
		
		List<InventoryItem> necessary = new List<InventoryItem>();
		
		if (!parentQuest.Complete)
		{
			if(parentQuest.Item != null)
			{
				foreach(InventoryItem item in quests)
				{
					if (item.GetType() == parentQuest.Item ||
						item.GetType().IsSubclassOf(parentQuest.Item))
					{
						// Each matching item also queues another SetStateEvent for Selling.
						EventManager.AddEvent(new SetStateEvent(KingdomState.Selling));
						parentQuest.Complete = true;
						necessary.Add(item);
					}
				}
			}
			else
			{
				parentQuest.Complete = true;
			}
		}
	}
}
