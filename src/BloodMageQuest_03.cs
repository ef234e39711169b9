/*
 * Sets up the hidden final Bloodmage accolade quest, again with FaithlessAccolade, in
 * GoldBloodMageDungeon. It has no prep entries, reward item or follow-up events. Completing it
 * only posts a quest toast with the Quest_Bloodmage03_Completion text.
 */
using System.Collections.Generic;
using UnityEngine;

public class BloodMageQuest_03 : AccoladeQuestBase
{
    public BloodMageQuest_03()
    {
        active = true;
        hidden = true;
        classList.Add(typeof(ClassBloodmage));
        accolade = typeof(FaithlessAccolade);
        prepListBan = false;

        dungeonType = typeof(GoldBloodMageDungeon);
        name = TextManager.getTextManager().GetText("Quest_Bloodmage03_Name");
        description = TextManager.getTextManager().GetText("Quest_Bloodmage03_Description");
        hint = TextManager.getTextManager().GetText("ClassChallenge_Unavailable_Bloodmage03");
        // Unlike the first two bloodmage quests, this one has its own map position.
        buildingPos = new Vector2(1.3f, 4.5f);
    }

    public override void DoCompletionToast()
    {
        List<ToastInfoPanelBase> list = new List<ToastInfoPanelBase>();
        list.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_Bloodmage03_Completion")));
        EventManager.AddEvent(new UIToastAddEvent(ToastQuestPanel.CreateNew(this, list)));
    }
}
