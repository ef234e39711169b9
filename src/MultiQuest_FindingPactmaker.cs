/// <summary>
/// Four hidden multi-quests list the same eight god-finding quests as requirements and differ in
/// numberNeeded: 2, 4 and 6 for the first three, while the fourth keeps the -1 from MultiQuestBase.
/// Each of the first three adds the next numbered FindPactmakerQuest when it completes. The fourth
/// instead adds GodPactmaker to the kingdom and then adds FindCrusaderQuest. Every constructor
/// repeats the full list, so changing the set of gods means editing all four classes the same way.
/// </summary>
public class FindPactmakerMultiQuest01 : MultiQuestBase {

	public FindPactmakerMultiQuest01() : base() {
		active = true;
		hidden = true;
		// Any two of the eight listed quests satisfy this one.
		numberNeeded = 2;
		requiredQuests.Add(typeof(FindTaurogQuest));
		requiredQuests.Add(typeof(FindTikkiTookiQuest));
		requiredQuests.Add(typeof(FindGlowingGuardianQuest));
		requiredQuests.Add(typeof(FindMysteraQuest));
		requiredQuests.Add(typeof(FindBinlorQuest));
		requiredQuests.Add(typeof(FindEarthmotherQuest));
		requiredQuests.Add(typeof(FindJehoraQuest));
		requiredQuests.Add(typeof(FindDraculQuest));
		AddCompletionEvent(typeof(QuestAddEvent), new object[] {typeof(FindPactmakerQuest01)});
		name = "Pact1multi";
		description ="Pact1multi";
	}
	
}


public class FindPactmakerMultiQuest02 : MultiQuestBase {

	public FindPactmakerMultiQuest02() : base() {
		active = true;
		hidden = true;
		// Half of the eight listed quests are needed here.
		numberNeeded = 4;
		requiredQuests.Add(typeof(FindTaurogQuest));
		requiredQuests.Add(typeof(FindTikkiTookiQuest));
		requiredQuests.Add(typeof(FindGlowingGuardianQuest));
		requiredQuests.Add(typeof(FindMysteraQuest));
		requiredQuests.Add(typeof(FindBinlorQuest));
		requiredQuests.Add(typeof(FindEarthmotherQuest));
		requiredQuests.Add(typeof(FindJehoraQuest));
		requiredQuests.Add(typeof(FindDraculQuest));
		AddCompletionEvent(typeof(QuestAddEvent), new object[] {typeof(FindPactmakerQuest02)});
		name = "Findgods";
		description ="Findgods";
	}
	
}


public class FindPactmakerMultiQuest03 : MultiQuestBase {

	public FindPactmakerMultiQuest03() : base() {
		active = true;
		hidden = true;
		// Six of the eight are needed, so two gods can still be unfound.
		numberNeeded = 6;
		requiredQuests.Add(typeof(FindTaurogQuest));
		requiredQuests.Add(typeof(FindTikkiTookiQuest));
		requiredQuests.Add(typeof(FindGlowingGuardianQuest));
		requiredQuests.Add(typeof(FindMysteraQuest));
		requiredQuests.Add(typeof(FindBinlorQuest));
		requiredQuests.Add(typeof(FindEarthmotherQuest));
		requiredQuests.Add(typeof(FindJehoraQuest));
		requiredQuests.Add(typeof(FindDraculQuest));
		AddCompletionEvent(typeof(QuestAddEvent), new object[] {typeof(FindPactmakerQuest03)});
		name = "Findgods";
		description ="Findgods";
	}
	
}


public class FindPactmakerMultiQuest04 : MultiQuestBase {

	/// <summary>
	/// numberNeeded is not set here, so the -1 default from MultiQuestBase applies.
	/// </summary>
	public FindPactmakerMultiQuest04() : base() {
		active = true;
		hidden = true;
		requiredQuests.Add(typeof(FindTaurogQuest));
		requiredQuests.Add(typeof(FindTikkiTookiQuest));
		requiredQuests.Add(typeof(FindGlowingGuardianQuest));
		requiredQuests.Add(typeof(FindMysteraQuest));
		requiredQuests.Add(typeof(FindBinlorQuest));
		requiredQuests.Add(typeof(FindEarthmotherQuest));
		requiredQuests.Add(typeof(FindJehoraQuest));
		requiredQuests.Add(typeof(FindDraculQuest));
        // This is the only one of the four whose completion grants a god instead of adding another
        // Pactmaker quest.
        AddCompletionEvent(typeof(AddGodToKingdomEvent), new object[] { typeof(GodPactmaker) });
        AddCompletionEvent(typeof(QuestAddEvent), new object[] {typeof(FindCrusaderQuest)});
		name = "Findgods";
		description ="Findgods";
	}
	
}
