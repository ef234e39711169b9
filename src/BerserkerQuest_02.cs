/*
 * Sets up a hidden victory quest for Berserkers only in SilverBerserkerDungeon, with a
 * WhurrSwordItem reward and six blacksmith prep types. On completion it adds
 * BerserkerQuest_03_Intro. DoCompletionToast wraps one localized completion line in a quest toast
 * panel and posts it through EventManager.
 */
using System.Collections.Generic;
using UnityEngine;

public class BerserkerQuest_02 : VictoryQuestBase
{
    public BerserkerQuest_02()
    {
        active = true;
        hidden = true;
        classList.Add(typeof(ClassBerserker));
        prepListBan = false;

        prepList.Add(typeof(BlackSmith_BearMace));
        prepList.Add(typeof(BlackSmith_ReallyBigSword));
        prepList.Add(typeof(BlackSmith_Sword));
        prepList.Add(typeof(BlackSmith_Shield));
        prepList.Add(typeof(BlackSmith_Badge));
        prepList.Add(typeof(BlackSmith_Whistle));
        rewardItem = new WhurrSwordItem();
        dungeonType = typeof(SilverBerserkerDungeon);
        AddCompletionEvent(typeof(QuestAddEvent), typeof(BerserkerQuest_03_Intro));
        name = TextManager.getTextManager().GetText("Quest_Berserker02_Name");
        description = TextManager.getTextManager().GetText("Quest_Berserker02_Description");
        hint = TextManager.getTextManager().GetText("ClassChallenge_Unavailable_Berserker02");
        // BerserkerQuest_03 and BloodMageQuest_02 use the same map position.
        buildingPos = new Vector2(3.5f, 7.5f);
    }

    public override void DoCompletionToast()
    {
        List<ToastInfoPanelBase> list = new List<ToastInfoPanelBase>();
        list.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_Berserker02_Completion")));
        EventManager.AddEvent(new UIToastAddEvent(ToastQuestPanel.CreateNew(this, list)));
    }
}
