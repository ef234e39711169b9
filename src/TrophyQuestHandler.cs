using UnityEngine;

/// <summary>
/// Marks its quest complete once the kingdom holds at least numTrophies trophy values. The reward
/// follows when the Selling state processes complete quests.
/// </summary>
public class TrophyQuestHandler : QuestHandlerBase {

	public TrophyQuestHandler(QuestBase _parentQuest):base(_parentQuest) {
		typeList.Add(typeof(MonsterTrophySalesEvent));
	}

	public virtual void ProcessGameEvent(MonsterTrophySalesEvent _event) {
		int requirement = ((TrophyQuestBase)parentQuest).numTrophies;
		if(KingdomManager.kingdom.MonsterTrophyValues.Count>=requirement) {
			parentQuest.Complete=true;
		}
	}
}
