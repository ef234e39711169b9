using System.Collections.Generic;

// Base for quests fired from multiple multiple sets of quests
public class MultiQuestBase : QuestBase {

	/// <summary>
	/// Quest types counted by MultiQuestHandler; a type listed twice appears twice in the list.
	/// </summary>
	public List<System.Type> requiredQuests;
	public int numberNeeded;
	
	/// <summary>
	/// Every subclass gets a handler from MultiQuestHandler, which AddHandler builds with this
	/// quest as its argument.
	/// </summary>
	public MultiQuestBase() : base()  {
		requiredQuests = new List<System.Type>();
		questHandlerType = typeof(MultiQuestHandler);
		// -1 is left as is by subclasses that never set numberNeeded; what it means is decided by
		// the handler.
		numberNeeded = -1;
		name = "TEST QUEST";
		description = "THIS IS A TEST OF THE TEST DESCRIPTION FUNCTION! HOPE YOU LIKE THE TEXT";
	}
	
}
