using UnityEngine;

/// <summary>
/// Completes its quest on entering the Spire state with at least 200 gold. It queues the
/// QuestCompleteEvent immediately instead of waiting for Selling.
/// </summary>
public class UnlockRacesQuestHandler : QuestHandlerBase {
	public UnlockRacesQuestHandler(QuestBase _parentQuest) : base(_parentQuest) {
		typeList.Add(typeof(SetStateEvent));
	}

	public virtual void ProcessGameEvent(SetStateEvent _event) {
		if(_event.newState==KingdomState.Spire && KingdomManager.kingdom.Gold>=200) {
			parentQuest.Complete=true;
			EventManager.AddEvent(new QuestCompleteEvent(parentQuest.GetType()));
		}
	}
}
