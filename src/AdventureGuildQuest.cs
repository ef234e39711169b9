/*
 * Sets up a hidden, active building quest over the level-one Adventurers Guild. It registers
 * completion events that spawn TutorialDungeon04_Building and a Tavern and add five follow-up
 * quests, among them AdventureGuildQuest2, which continues the guild chain. DoCompletionToast
 * posts two toasts through EventManager: first a text panel with the guild heading and two
 * localized tutorial messages, then a class panel for the fighter class.
 */
using UnityEngine;
using System.Collections.Generic;

public class AdventureGuildQuest : BuildingQuestBase
{

    public AdventureGuildQuest()
        : base()
    {
        this.buildings.Add(typeof(AdventurersGuild_lvl1));
        this.anyOneBuilding = true;
        this.hidden = true;
        this.active = true;

        // Each call pairs an event type with the type it applies to. The same event type can
        // repeat, as QuestAddEvent does below once per follow-up quest.
        this.AddCompletionEvent(typeof(DungeonBuildingSpawnEvent), typeof(TutorialDungeon04_Building));
        this.AddCompletionEvent(typeof(BuildingSpawnEvent), typeof(Tavern));
        this.AddCompletionEvent(typeof(QuestAddEvent), typeof(AdventureGuildQuest2));
        this.AddCompletionEvent(typeof(QuestAddEvent), typeof(EasyFighterQuest));
        this.AddCompletionEvent(typeof(QuestAddEvent), typeof(ChurchQuest1));
        this.AddCompletionEvent(typeof(QuestAddEvent), typeof(WizardsTowerQuest1));
        this.AddCompletionEvent(typeof(QuestAddEvent), typeof(ThiefDenQuest1));

        this.name = "TEST QUEST";
        this.description = "THIS IS A TEST OF THE TEST DESCRIPTION FUNCTION! HOPE YOU LIKE THE TEXT";
    }

    public override void DoCompletionToast()
    {
        List<ToastInfoPanelBase> cMessages = new List<ToastInfoPanelBase>();
        cMessages.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("KingdomTutorial_message006")));
        cMessages.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("KingdomTutorial_message007")));
        // The message list is built first so the heading panel can take it. This toast is queued
        // ahead of the class toast on the next line.
        EventManager.AddEvent(new UIToastAddEvent(ToastTextPanel.CreateNew(TextManager.getTextManager().GetText("KingdomTutorial_livefire_GuildHeading"), cMessages)));
        EventManager.AddEvent(new UIToastAddEvent(ToastClassPanel.CreateNew(new ClassFighter())));
    }
}
