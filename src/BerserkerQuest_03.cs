/*
 * Sets up the hidden last quest of the berserker chain, for Berserkers only, in
 * GoldBerserkerDungeon. It adds no prep types, reward item or follow-up events, so completing it
 * only posts one localized quest toast.
 */
using System.Collections.Generic;
using UnityEngine;

public class BerserkerQuest_03 : VictoryQuestBase
{
    public BerserkerQuest_03()
    {
        active = true;
        hidden = true;
        classList.Add(typeof(ClassBerserker));
        prepListBan = false;

        dungeonType = typeof(GoldBerserkerDungeon);
        name = TextManager.getTextManager().GetText("Quest_Berserker03_Name");
        description = TextManager.getTextManager().GetText("Quest_Berserker03_Description");
        hint = TextManager.getTextManager().GetText("ClassChallenge_Unavailable_Berserker03");
        // This is the same building spot as BerserkerQuest_02.
        buildingPos = new Vector2(3.5f, 7.5f);
    }

    public override void DoCompletionToast()
    {
        List<ToastInfoPanelBase> list = new List<ToastInfoPanelBase>();
        list.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_Berserker03_Completion")));
        EventManager.AddEvent(new UIToastAddEvent(ToastQuestPanel.CreateNew(this, list)));
    }
}
