// Fire quest when finding all unlikely heroes heroes
public class UnlikelyDesertMultiQuest : MultiQuestBase {

	/// <summary>
	/// A single required quest with numberNeeded -1 runs whatever the handler does for the default
	/// value.
	/// </summary>
	public UnlikelyDesertMultiQuest() : base() {
		active = true;
		hidden = true;
		requiredQuests.Add(typeof(WizardGatewayQuest01));
		AddCompletionEvent(typeof(QuestAddEvent), new object[] {typeof(Unlikely_DesertQuest)});
		name = "Findgods";
		description ="Findgods";
	}

}


// Fire quest when finding all unlikely heroes heroes
public class UnlikelyForestMultiQuest : MultiQuestBase {

	/// <summary>
	/// Lists a gateway quest together with a race-finding quest; the forest quest is added on
	/// completion.
	/// </summary>
	public UnlikelyForestMultiQuest() : base() {
		active = true;
		hidden = true;
		requiredQuests.Add(typeof(WarriorGatewayQuest01));
		requiredQuests.Add(typeof(FindHalflingsQuest));
		AddCompletionEvent(typeof(QuestAddEvent), new object[] {typeof(Unlikely_ForestQuest)});
		name = "Findgods";
		description ="Findgods";
	}

}


// Fire quest when finding all unlikely heroes heroes
public class UnlikelySwampMultiQuest : MultiQuestBase {

	/// <summary>
	/// Same pattern as the forest quest: a gateway quest plus a race-finding quest.
	/// </summary>
	public UnlikelySwampMultiQuest() : base() {
		active = true;
		hidden = true;
		requiredQuests.Add(typeof(ThiefGatewayQuest01));
		requiredQuests.Add(typeof(FindGnomesQuest));
		AddCompletionEvent(typeof(QuestAddEvent), new object[] {typeof(Unlikely_SwampQuest)});
		name = "Findgods";
		description ="Findgods";
	}

}


// Fire quest when finding all unlikely heroes heroes
public class UnlikelyTundraMultiQuest : MultiQuestBase {

	/// <summary>
	/// Same pattern: a gateway quest plus a race-finding quest.
	/// </summary>
	public UnlikelyTundraMultiQuest() : base() {
		active = true;
		hidden = true;
		requiredQuests.Add(typeof(PriestGatewayQuest01));
		requiredQuests.Add(typeof(FindGoblinsQuest));
		AddCompletionEvent(typeof(QuestAddEvent), new object[] {typeof(Unlikely_TundraQuest)});
		name = "Findgods";
		description ="Findgods";
	}

}
