using UnityEngine;

/// <summary>
/// Each tutorial event completes only the tutorial quest whose type matches it, so one shared
/// handler class can serve all three quests. Enemy deaths are subscribed for both simulated and
/// real processing, but neither handler does anything.
/// </summary>
public class TutorialQuestHandler : QuestHandlerBase {

	public TutorialQuestHandler(QuestBase _parentQuest):base(_parentQuest) {
		typeList.Add(typeof(Tutorial01Event));
		typeList.Add(typeof(Tutorial02Event));
		typeList.Add(typeof(Tutorial03Event));
		simulatedTypeList.Add(typeof(EnemyDeathEvent));
		typeList.Add(typeof(EnemyDeathEvent));
	}

	public virtual void ProcessGameEvent(Tutorial01Event _event) {
		if(parentQuest.GetType()==typeof(TutorialDungeon01Quest)) {
			parentQuest.Complete=true;
		}
	}

	public virtual void ProcessGameEvent(Tutorial02Event _event) {
		if(parentQuest.GetType()==typeof(TutorialDungeon02Quest)) {
			parentQuest.Complete=true;
		}
	}

	public virtual void ProcessGameEvent(Tutorial03Event _event) {
		if(parentQuest.GetType()==typeof(TutorialDungeon03Quest)) {
			parentQuest.Complete=true;
		}
	}

	public virtual void ProcessSimulatedGameEvent(EnemyDeathEvent _event) {

	}

	public virtual void ProcessGameEvent(EnemyDeathEvent _event) {

	}
}
