/*
 * Sets up a hidden item quest that uses ItemQuestHandler and targets AlchemistQuestStoneItem. It
 * is added by BazaarQuest4. Its completion events add MonsterClassQuestIntro, spawn the Alchemist
 * building and add AlchemistQuest_lvl1 to continue the chain. The toast is a single new-building
 * text panel with one intro message.
 */
using UnityEngine;
using System.Collections.Generic;

//The opening quest for Alchemist. Get the stone, and build the shop

public class AlchemistQuest : ItemQuestBase
{

    public AlchemistQuest()
        : base()
    {
        // Both the handler and the item are given as Types, not instances.
        this.questHandlerType = typeof(ItemQuestHandler);
        this.item = typeof(AlchemistQuestStoneItem);
        this.hidden = true;
        this.active = true;

        this.AddCompletionEvent(typeof(QuestAddEvent), typeof(MonsterClassQuestIntro));
        this.AddCompletionEvent(typeof(BuildingSpawnEvent), typeof(Alchemist));
        this.AddCompletionEvent(typeof(QuestAddEvent), typeof(AlchemistQuest_lvl1));

        this.name = "ALCHEMIST";
        this.description = "GET THE PHILOSOPHER'S STONE HARRY!";
    }

    public override void DoCompletionToast()
    {
        List<ToastInfoPanelBase> cMessages = new List<ToastInfoPanelBase>();
        cMessages.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Alchemist_Intro00")));
        EventManager.AddEvent(new UIToastAddEvent(ToastTextPanel.CreateNew(TextManager.getTextManager().GetText("Toast_NewBuilding"), cMessages)));
    }


}
