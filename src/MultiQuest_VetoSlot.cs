// Fire quest at 3
public class VetoSlotMultiQuest_Church : MultiQuestBase {

	/// <summary>
	/// The requirements are taken from QuestManager during construction, so
	/// KingdomManager.questManager must already exist. Index 2 picks the third class quest for each
	/// of priest, monk and paladin, which matches the note about firing at 3.
	/// </summary>
	public VetoSlotMultiQuest_Church() : base() {
		active = true;
		hidden = true;
		QuestManager questManager = KingdomManager.questManager;
		// GetClassQuests must return at least three entries for the class, otherwise this index
		// fails.
		requiredQuests.Add(questManager.GetClassQuests(typeof(ClassPriest))[2]);
		requiredQuests.Add(questManager.GetClassQuests(typeof(ClassMonk))[2]);
		requiredQuests.Add(questManager.GetClassQuests(typeof(ClassPaladin))[2]);
		// No completion events are added, so completing this quest only queues the reward gold,
		// which defaults to 0.
		name = "veto slot church";
		description = "get a new veto slot";
	}

}


// Fire quest at 3
public class VetoSlotMultiQuest_Guild : MultiQuestBase {

	/// <summary>
	/// Follows the church variant's pattern, here for fighter, berserker and warlord.
	/// </summary>
	public VetoSlotMultiQuest_Guild() : base() {
		active = true;
		hidden = true;
		QuestManager questManager = KingdomManager.questManager;
		requiredQuests.Add(questManager.GetClassQuests(typeof(ClassFighter))[2]);
		requiredQuests.Add(questManager.GetClassQuests(typeof(ClassBerserker))[2]);
		requiredQuests.Add(questManager.GetClassQuests(typeof(ClassWarlord))[2]);
		name = "veto slot guild";
		description = "get a new veto slot";
	}

}


// Fire quest at 3
public class VetoSlotMultiQuest_Thief : MultiQuestBase {

	/// <summary>
	/// Same pattern, for thief, rogue and assassin.
	/// </summary>
	public VetoSlotMultiQuest_Thief() : base() {
		active = true;
		hidden = true;
		QuestManager questManager = KingdomManager.questManager;
		requiredQuests.Add(questManager.GetClassQuests(typeof(ClassThief))[2]);
		requiredQuests.Add(questManager.GetClassQuests(typeof(ClassRogue))[2]);
		requiredQuests.Add(questManager.GetClassQuests(typeof(ClassAssassin))[2]);
		name = "veto slot thief";
		description = "get a new veto slot";
	}

}


// Fire quest at 3
public class VetoSlotMultiQuest_Wizard : MultiQuestBase {

	/// <summary>
	/// Same pattern, for wizard, sorcerer and bloodmage.
	/// </summary>
	public VetoSlotMultiQuest_Wizard() : base() {
		active = true;
		hidden = true;
		QuestManager questManager = KingdomManager.questManager;
		requiredQuests.Add(questManager.GetClassQuests(typeof(ClassWizard))[2]);
		requiredQuests.Add(questManager.GetClassQuests(typeof(ClassSorcerer))[2]);
		requiredQuests.Add(questManager.GetClassQuests(typeof(ClassBloodmage))[2]);
		name = "veto slot wizard";
		description = "get a new veto slot";
	}

}
