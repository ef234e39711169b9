/*
 * Configures a hidden quest that places FindCrusaderSetPiece in GlobalRegion01 under
 * FindCrusaderQuestHandler. On its completion event it adds a codex class entry, and its toast
 * shows a class panel instead of a quest panel.
 */
using UnityEngine;
using System.Collections.Generic;

public class FindCrusaderQuest : QuestBase
{
    public FindCrusaderQuest() : base()
    {
        active = true;
        hidden = true;

        setPiece = typeof(FindCrusaderSetPiece);
        regionType = typeof(GlobalRegion01);
        questHandlerType = typeof(FindCrusaderQuestHandler);
        // The argument is a string from Type.ToString, the full type name, so renaming or moving
        // ClassCrusader changes the value passed.
        AddCompletionEvent(typeof(CodexAddClassEntryEvent), new object[]{ typeof(ClassCrusader).ToString() });

        name = "hurhsadgasdg";
        description = "dfgasdgsd";
    }

    public override void DoCompletionToast()
    {
        List<ToastInfoPanelBase> toasts = new List<ToastInfoPanelBase>();
        toasts.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_FindCrusader_Completion01")));
        
        // A fresh ClassCrusader instance is built only to feed the panel.
        EventManager.AddEvent(new UIToastAddEvent(ToastClassPanel.CreateNew(new ClassCrusader(), toasts)));
    }
}
