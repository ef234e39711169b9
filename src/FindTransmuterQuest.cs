/*
 * Configures a hidden quest that places FindTransmuterSetPiece in ForestRegion02 under
 * FindTransmuterQuestHandler, and registers FindTransmuterBoss1Quest to start the boss chain. Its
 * toast is a headed text panel holding two text panels.
 */
using UnityEngine;
using System.Collections.Generic;

public class FindTransmuterQuest : QuestBase
{
    public FindTransmuterQuest() : base()
    {
        active = true;
        hidden = true;

        setPiece = typeof(FindTransmuterSetPiece);
        regionType = typeof(ForestRegion02);
        questHandlerType = typeof(FindTransmuterQuestHandler);
        AddCompletionEvent(typeof(QuestAddEvent), new object[]{ typeof(FindTransmuterBoss1Quest) });

        name = "TRANSMUTER QUEST";
        description = "TRANSMUTER QUEST";
    }

    public override void DoCompletionToast()
    {
        // The panels appear in list order: Completion01, then Completion02.
        List<ToastInfoPanelBase> toasts = new List<ToastInfoPanelBase>();
        toasts.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_FindTransmuter_Completion01")));
        toasts.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_FindTransmuter_Completion02")));
        
        // A ToastTextPanel with a localized heading is used here instead of ToastQuestPanel, so
        // this quest object is not passed in.
        EventManager.AddEvent(new UIToastAddEvent(ToastTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_FindTransmuter_Heading"), toasts)));
    }
}
