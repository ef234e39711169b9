/*
 * Defines a variant of AdventureGuildQuest on the same level-one guild building with the same five
 * follow-up quests. It differs in two ways. Its completion events also spawn MapRose and three
 * StartingDungeon buildings in place of TutorialDungeon04_Building. Its toast uses the livefire
 * messages 004 and 005 under the same guild heading, again followed by the fighter class panel.
 */
using UnityEngine;
using System.Collections.Generic;

public class AdventureGuildQuestAlt : BuildingQuestBase
{

    public AdventureGuildQuestAlt()
        : base()
    {
        this.buildings.Add(typeof(AdventurersGuild_lvl1));
        this.anyOneBuilding = true;
        this.hidden = true;
        this.active = true;

        this.AddCompletionEvent(typeof(BuildingSpawnEvent), typeof(Tavern));
        this.AddCompletionEvent(typeof(BuildingSpawnEvent), typeof(MapRose));
        this.AddCompletionEvent(typeof(QuestAddEvent), typeof(AdventureGuildQuest2));
        this.AddCompletionEvent(typeof(QuestAddEvent), typeof(EasyFighterQuest));
        this.AddCompletionEvent(typeof(QuestAddEvent), typeof(ChurchQuest1));
        this.AddCompletionEvent(typeof(QuestAddEvent), typeof(WizardsTowerQuest1));
        this.AddCompletionEvent(typeof(QuestAddEvent), typeof(ThiefDenQuest1));
        // These three dungeon buildings take the place of the single tutorial dungeon building
        // that AdventureGuildQuest registers.
        this.AddCompletionEvent(typeof(DungeonBuildingSpawnEvent), typeof(StartingDungeon01_Building));
        this.AddCompletionEvent(typeof(DungeonBuildingSpawnEvent), typeof(StartingDungeon02_Building));
        this.AddCompletionEvent(typeof(DungeonBuildingSpawnEvent), typeof(StartingDungeon03_Building));

        this.name = "TEST QUEST";
        this.description = "THIS IS A TEST OF THE TEST DESCRIPTION FUNCTION! HOPE YOU LIKE THE TEXT";
    }

    public override void DoCompletionToast()
    {
        List<ToastInfoPanelBase> cMessages = new List<ToastInfoPanelBase>();
        cMessages.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("KingdomTutorial_livefire_message004")));
        cMessages.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("KingdomTutorial_livefire_message005")));
        EventManager.AddEvent(new UIToastAddEvent(ToastTextPanel.CreateNew(TextManager.getTextManager().GetText("KingdomTutorial_livefire_GuildHeading"), cMessages)));
        // As in AdventureGuildQuest, the fighter class toast is queued after the heading toast.
        EventManager.AddEvent(new UIToastAddEvent(ToastClassPanel.CreateNew(new ClassFighter())));    }
}
