/*
 * Hidden victory quest over the three starting dungeons. On completion it spawns the dwarf and elf
 * homes, queues their first build quests and UnlockExplorerQuest, and shows a one-panel toast.
 * UnlockRacesQuestIntro queues it.
 */
using System.Collections.Generic;
using CodeControl;
using Caldenex.CodeControl;
using BrireraTween;
using Ionic.Zlib;

public class UnlockRacesQuest : VictoryQuestBase
{
	public UnlockRacesQuest()
	{
		dungeonGoal.Add(typeof(StartingDungeon01), 1);
        dungeonGoal.Add(typeof(StartingDungeon02), 1);
        dungeonGoal.Add(typeof(StartingDungeon03), 1);
		// This quest sets anyOneDungeon to true with three goal entries, while the other victory
		// quests here set it to false with a single goal.
		anyOneDungeon = true;
		active = true;
        hidden = true;

		// Uses BuildingSpawnEvent for the level-0 homes, where other quests use
		// DungeonBuildingSpawnEvent for dungeon buildings.
		AddCompletionEvent(typeof(BuildingSpawnEvent), new object[] {typeof(DwarfHome_lvl0)});
		AddCompletionEvent(typeof(BuildingSpawnEvent), new object[] {typeof(ElfHome_lvl0)});
		AddCompletionEvent(typeof(QuestAddEvent), new object[] {typeof(ElfBuildQuest1)});
        	AddCompletionEvent(typeof(QuestAddEvent), new object[] {typeof(DwarfBuildQuest1)});
		AddCompletionEvent(typeof(QuestAddEvent), new object[] { typeof(UnlockExplorerQuest) });

		name = TextManager.getTextManager().GetText("Quest_StimulateEconomy_Name");
		description = TextManager.getTextManager().GetText("Quest_StimulateEconomy_Description");
	}

	public override void DoCompletionToast()
	{
		// Builds one completion panel and posts it under the heading key as a UIToastAddEvent.
		List<ToastInfoPanelBase> infoPanels = new List<ToastInfoPanelBase>();
		infoPanels.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_UnlockRaces_Completion01")));
		EventManager.AddEvent(new UIToastAddEvent(ToastTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_UnlockRaces_Heading"), infoPanels)));
	}
}
