using UnityEngine;

/// <summary>
/// Replaces the level-10 enemy spawn with the banker boss. StimulateEconomyQuest02 gets the second
/// variant.
/// </summary>
public class StimulateEconomyQuestHandler : VictoryQuestHandler {
	public StimulateEconomyQuestHandler(VictoryQuestBase _parentQuest):base(_parentQuest) {
		// Set after the base constructor, so this value replaces the priority that the base
		// constructor set.
		priority=1;
		typeList.Add(typeof(EnemySpawnEvent));
	}

	public virtual void ProcessGameEvent(EnemySpawnEvent _event) {
		if(_event.level==10) {
			_event.enemyType=typeof(BankerBoss);
			if(parentQuest.GetType()==typeof(StimulateEconomyQuest02)) {
				_event.enemyType=typeof(BankerBoss02);
			}
		}
	}
}
