/*
 * Defines a visible quest run by FindWitchQuestHandler in TundraRegion02 with the WitchSetPiece02
 * set piece. On completion it spawns a Witch_lvl0 building and adds WitchHutQuest1.
 * DoCompletionToast posts a quest toast carrying one text panel.
 */
using System.Collections.Generic;

public class FindWitchQuest : QuestBase
{
    public FindWitchQuest() 
    {
        this.questHandlerType = typeof(FindWitchQuestHandler);
        this.regionType = typeof(TundraRegion02);
        this.setPiece = typeof(WitchSetPiece02);

        this.AddCompletionEvent(typeof(BuildingSpawnEvent), new object[] { typeof(Witch_lvl0) });
        // Chains to the next step: WitchHutQuest1 lists Witch_lvl1, one level above the building
        // spawned by the entry just before.
        this.AddCompletionEvent(typeof(QuestAddEvent), new object[] { typeof(WitchHutQuest1) });

        this.active = true;
        this.hidden = false;
        
        this.name = TextManager.getTextManager().GetText("Quest_FindWitch_Name");
        this.description = TextManager.getTextManager().GetText("Quest_FindWitch_Description");
        this.buildingPos = new UnityEngine.Vector2(14.5f, 8);
    }

    public override void DoCompletionToast()
    {
        List<ToastInfoPanelBase> toastInfo = new List<ToastInfoPanelBase>();
        toastInfo.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_FindWitch_Completion_01")));
        EventManager.AddEvent(new UIToastAddEvent(ToastQuestPanel.CreateNew(this, toastInfo)));
    }
}
