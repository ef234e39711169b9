// Fire quest when finding all gods
public class FindGodsMultiQuest : MultiQuestBase {

	/// <summary>
	/// numberNeeded keeps the -1 from MultiQuestBase and no completion events are added, so
	/// completing this quest only queues the zero gold reward.
	/// </summary>
	public FindGodsMultiQuest() : base() {
		active = true;
		hidden = true;
		requiredQuests.Add(typeof(FindBinlorQuest));
		requiredQuests.Add(typeof(FindTikkiTookiQuest));
		requiredQuests.Add(typeof(FindJehoraQuest));
		requiredQuests.Add(typeof(FindDraculQuest));
		name = "Findgods";
		description ="Findgods";
	}
	
}
