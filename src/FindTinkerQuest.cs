/*
 * Configures a hidden quest that places FindTinkerSetPiece in GlobalSecretRegion02 under
 * FindTinkerQuestHandler. It mirrors FindCrusaderQuest: a codex class entry is its completion
 * event, and the toast uses a class panel.
 */
using UnityEngine;
using System.Collections.Generic;

public class FindTinkerQuest : QuestBase
{
    public FindTinkerQuest() : base()
    {
        active = true;
        hidden = true;

        setPiece = typeof(FindTinkerSetPiece);
        regionType = typeof(GlobalSecretRegion02);
        questHandlerType = typeof(FindTinkerQuestHandler);
        // Type.ToString yields the full type name, so this string follows any rename of
        // ClassTinker.
        AddCompletionEvent(typeof(CodexAddClassEntryEvent), new object[]{ typeof(ClassTinker).ToString() });

        name = "hurhsadgasdg";
        description = "dfgasdgsd";
    }

    public override void DoCompletionToast()
    {
        List<ToastInfoPanelBase> toasts = new List<ToastInfoPanelBase>();
        toasts.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_FindTinker_Completion01")));
        
        // A new ClassTinker instance exists only for this panel.
        EventManager.AddEvent(new UIToastAddEvent(ToastClassPanel.CreateNew(new ClassTinker(), toasts)));
    }
}
